using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SG2008.DataManagement.BusinessObjectLayer;

namespace SG2008
{
    public partial class PropertyValuesListBox : UserControl
    {
        #region variables

        /// <summary>
        /// Decides which property's values are loaded and names the join alias in GetCondition.
        /// </summary>
        private PropertyKey targetPropertyKey;

        /// <summary>
        /// An index where it is stored "last known selected index"
        /// </summary>
        private int currentlySelectedPropertyValueIndex = -1;

        /// <summary>
        /// Stores the last SelectedPropertyValue as string.
        /// </summary>
        private string currentlySelectedPropertyValue = string.Empty;

        /// <summary>
        /// Stores the last SelectedPropertyValue Id.
        /// </summary>
        private int selectedPropertyValueId = -1;

        /// <summary>
        /// The selectedPropertyValue.IndexChanged event needs to be disabled
        /// while the ListBox interface is going to be updated.
        /// </summary>
        private bool selectedIndexChangedEventDisabled = false;

        private bool producerIsDRAVEVIO = false;
        private bool currentlyEnabled = true;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public PropertyValuesListBox()
        {
            InitializeComponent();
            // Owner drawing is required to grey out unavailable values, so DrawItem paints every
            // item.
            listBoxPropertyValues.SelectionMode = SelectionMode.One;
            listBoxPropertyValues.DrawMode = DrawMode.OwnerDrawFixed;
            listBoxPropertyValues.DrawItem += ListBoxPropertyValuesOnDrawItem;
            listBoxPropertyValues.SelectedIndexChanged += ListBoxPropertyValuesOnSelectedIndexChanged;
            listBoxPropertyValues.MouseMove += ListBoxPropertyValuesOnMouseMove;
            // Bound to rows with PropertyValue, IDPropertyValue and Enabled columns; the draw and
            // selection code casts items to DataRowView and reads these names.
            listBoxPropertyValues.DisplayMember = "PropertyValue";
            listBoxPropertyValues.ValueMember = "IDPropertyValue";
        }

        /// <summary>
        /// Gestisce la tooltip degli elementi della lista visualizzandola solo se viene eccesso il task è visualizzabile per intero
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBoxPropertyValuesOnMouseMove(object sender, MouseEventArgs e)
        {
            // Shows the full text as a tooltip only when it is wider than the list; shorter items
            // clear it so a previous tooltip does not linger.
            Point pointToCheck = new Point(e.X, e.Y);
            int itemIndex = listBoxPropertyValues.IndexFromPoint(pointToCheck);

            if (itemIndex > -1)
            {
                DataRowView drv = (DataRowView)listBoxPropertyValues.Items[itemIndex];
                string itemText = drv.Row["PropertyValue"].ToString();

                // A Graphics is created on each mouse move and disposed below; skipping Dispose
                // would leak a handle per move.
                Graphics objG = listBoxPropertyValues.CreateGraphics();

                if (objG.MeasureString(itemText, listBoxPropertyValues.Font).Width > listBoxPropertyValues.ClientRectangle.Width)
                {
                    toolTip1.SetToolTip(listBoxPropertyValues, itemText);

                }
                else
                {
                    toolTip1.SetToolTip(listBoxPropertyValues, "");
                }

                objG.Dispose();
            }
        }
        
        #region events
        /// <summary>
        /// ValueChanged event definition.
        /// </summary>
        public event EventHandler ValueChanged;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the target property key.
        /// </summary>
        /// <value>The target property key.</value>
        public PropertyKey TargetPropertyKey
        {
            get { return targetPropertyKey; }
            set
            {
                targetPropertyKey = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the selected producer is DRAVEVIO.
        /// </summary>
        /// <value><c>true</c> if producer is DRAVEVIO; otherwise, <c>false</c>.</value>
        /// 
        public bool ProducerIsDRAVEVIO
        {
            get { return producerIsDRAVEVIO; }
            set { producerIsDRAVEVIO = value; }
        }

        #endregion

        /// <summary>
        /// Gets the selected PropertyValue's id.
        /// </summary>
        /// <returns></returns>
        public int GetSelectedPropertyValueId()
        {
            // SelectedValue holds IDPropertyValue, parsed from its string form; -1 means nothing
            // is selected.
            if (listBoxPropertyValues.SelectedIndex != -1)
            {
                return int.Parse(listBoxPropertyValues.SelectedValue.ToString());
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Set selected idValue.
        /// </summary>
        /// <param name="idValue">The idValue.</param>
        public void SetSelectedPropertyValueId(int idValue)
        {
            // disabling the event while performing change to the ListBox interface
            selectedIndexChangedEventDisabled = true;

            // Setting SelectedValue to an id not in the list leaves SelectedValue null, which
            // triggers the fallback below.
            listBoxPropertyValues.SelectedValue = idValue;

            if (listBoxPropertyValues.SelectedValue != null)
            {
                // Event handling is suppressed here, so the cached selection is updated by hand.
                selectedPropertyValueId = idValue;
                currentlySelectedPropertyValueIndex = listBoxPropertyValues.SelectedIndex;
                currentlySelectedPropertyValue = listBoxPropertyValues.Text;
            }
            else
            {
                // when is not a valid value for the selected producer
                SelectFirstAvailableIndex();

                // keeping status updated at this time too,
                // because MainForm.propertyValueControlXYZ_ValueChanged will not be executed;
                // -1 when no item has Enabled = "-1" and SelectFirstAvailableIndex selects nothing.
                selectedPropertyValueId = GetSelectedPropertyValueId();
                currentlySelectedPropertyValueIndex = listBoxPropertyValues.SelectedIndex;
                currentlySelectedPropertyValue = listBoxPropertyValues.Text;
            }

            // enabling back again the changed event
            selectedIndexChangedEventDisabled = false;
        }

        /// <summary>
        /// Set the description of the target property key.
        /// </summary>
        /// <param name="propertyDescription">The property description.</param>
        public void SetTargetPropertyDescription(string propertyDescription)
        {
            labelPropertyDescription.Text = propertyDescription;
        }

        /// <summary>
        /// Same as the three-argument overload with an empty condition key, which builds only the
        /// plain group-value join.
        /// </summary>
        public void SetProgressiveGroupsFiltering(string targetKey, bool forceCompatibility)
        {
            SetProgressiveGroupsFiltering(targetKey, string.Empty, forceCompatibility);
        }

        /// <summary>
        /// Metodo finalizzato alla ricerca dei cavi compatibili
        /// pertanto valuta i gruppi compatibili con la condizione scelta
        /// il target ipotizza la condizione su CBATGP
        /// </summary>
        /// <param name="targetKey"></param>
        public void SetProgressiveGroupsFiltering(string targetKey, string dravevioCondition, bool forceCompatibility)
        {
            BolPropertyValues bpV = new BolPropertyValues();
            // The join built from the current selection narrows the filtered groups for targetKey;
            // the selection must exist because GetCondition reads SelectedValue.
            bpV.SetGroupsFilteredByPropertyValues(GetCondition(dravevioCondition), targetKey, forceCompatibility);
        }//SetProgressiveGroupsFiltering

        /// <summary>
        /// Loads the PropertyValues of the target property from the database.
        /// </summary>
        /// <param name="excludeNonSearchedGroupsCompare"></param>
        /// <param name="excludeNonSearchedGroupsWith"></param>
        /// <param name="forceCompatibility"></param>
        /// <param name="excludePropertyValuesNonDRAVEVIO"></param>
        public void LoadPropertyValues(bool excludeNonSearchedGroupsCompare, bool excludeNonSearchedGroupsWith, bool forceCompatibility, bool excludePropertyValuesNonDRAVEVIO)
        {
            // Property key names are passed as their enum names ("G" format), which the data layer
            // and the join aliases rely on.
            DataTable dt = new BolPropertyValues().GetPropertyValues(targetPropertyKey.ToString("G"), excludeNonSearchedGroupsCompare, excludeNonSearchedGroupsWith, forceCompatibility, excludePropertyValuesNonDRAVEVIO);

            // resolving producers names, PropertyValues for a producer because this values are available in those test system
            if (targetPropertyKey == PropertyKey.Producer)
            {
                // Producer rows get their display text replaced with the description from master
                // data, looked up by IDPropertyValue for each row.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["PropertyValue"] = new BolProducers().GetProducerDescriptionFromMasterDataByPropertyValueId(int.Parse(dt.Rows[i]["IDPropertyValue"].ToString()));
                }
            }

            // disabling the change event while performing interface updates on the selectedProducer listBox
            selectedIndexChangedEventDisabled = true;
            // Rebinding fires SelectedIndexChanged; the flag set above keeps ValueChanged from
            // being raised for this programmatic change.
            listBoxPropertyValues.DataSource = dt;

            // Selection is restored by display text, not by id, so it survives a reload in which
            // ids differ.
            KeepSelectedValueIfAvailableElseSelectFirstAvailable();

            // The DRAVEVIO flag is based on the displayed text, so it depends on the producer
            // description resolved above.
            producerIsDRAVEVIO = (targetPropertyKey == PropertyKey.Producer && listBoxPropertyValues.Text == "DRAVEVIO");

            // re-enabling the changed event when finished
            selectedIndexChangedEventDisabled = false;
        }//LoadPropertyValues

        /// <summary>
        /// Costruisce la condizione di inner sulla proprietà della combo
        /// per la quale è necessario produrre il filtro dei della proprieta compatibili
        /// LA Condizione ha come target il codice gruppo del target preso in esanme CBATGP
        /// </summary>
        /// <param name="dravevioCondition"></param>
        public string GetCondition(string dravevioCondition)
        {
            // Returns an empty string for any unknown key. Each join appends the selected id
            // directly into the SQL, so a selection must exist.
            string condition = string.Empty;
            switch (dravevioCondition)
            {
                // condizione di proprieta demandate a terzi
                case "":
                    // The alias is suffixed with the property key name, so joins built by several
                    // controls can be chained without alias collisions.
                    condition = "INNER JOIN GroupsPropertyValues AS GroupsPropertyValues" + targetPropertyKey.ToString("G")
                            + " ON (GroupsPropertyValues" + targetPropertyKey.ToString("G") + ".IDGroup = GroupsFiltered.IDGroupFiltered"
                            + " AND GroupsPropertyValues" + targetPropertyKey.ToString("G") + ".IDPropertyValue = " + listBoxPropertyValues.SelectedValue.ToString() + ")) ";
                    break;

                // condizione di proprieta relative all dravevio
                case "includeDRAVEVIOOnly":
                    condition = string.Empty
                            + "INNER JOIN GroupsPropertyValues AS GroupsPropertyValues" + targetPropertyKey.ToString("G")
                            + " ON (GroupsPropertyValues" + targetPropertyKey.ToString("G") + ".IDGroup = GroupsFiltered.IDGroupFiltered"
                            + " AND GroupsPropertyValues" + targetPropertyKey.ToString("G") + ".IDPropertyValue = " + listBoxPropertyValues.SelectedValue.ToString() + ")) "
                            + "INNER JOIN Groups ON (Groups.IDGroup = GroupsPropertyValues" + targetPropertyKey.ToString("G") + ".IDGroup"
                            + " AND Groups.IDProducer = " + Program.IdDravevioFromMasterData + "))";
                    break;

                // condizioni di produttore e di cbtbalt diverse da dravevio
                case "excludeDRAVEVIOAndExcludeFilteredProducers":
                    BolProducers bp = new BolProducers();
                    // Fills ProducersFiltered before the join below reads from it.
                    bp.SetProducersFiltered(true);

                    condition = string.Empty
                            + "INNER JOIN GroupsPropertyValues AS GroupsPropertyValues" + targetPropertyKey.ToString("G")
                            + " ON (GroupsPropertyValues" + targetPropertyKey.ToString("G") + ".IDGroup = GroupsFiltered.IDGroupFiltered"
                            + " AND GroupsPropertyValues" + targetPropertyKey.ToString("G") + ".IDPropertyValue = " + listBoxPropertyValues.SelectedValue.ToString() + ")) "
                            + "INNER JOIN Groups ON (Groups.IDGroup = GroupsFiltered.IDGroupFiltered)) "
                            + "INNER JOIN ProducersFiltered ON (ProducersFiltered.IDProducerFiltered = Groups.IDProducer))";
                    break;

                default:
                    break;
            }

            return condition;
        }//GetCondition


        public void EnabledAppearence(bool enable)
        {
            // Only the painting changes; the list stays usable, and Refresh redraws every item
            // with the greyed colours.
            currentlyEnabled = enable;

            // repainting all the listBox items
            Refresh();
        }

        /// <summary>
        /// Try to keep same value selected from the one which was selected
        /// at entering the main form but it the value is not available
        /// then selects the first available index.
        /// </summary>
        private void KeepSelectedValueIfAvailableElseSelectFirstAvailable()
        {
            // An empty remembered text means no earlier selection, so the first available value is
            // used.
            if (currentlySelectedPropertyValue != string.Empty)
            {
                bool sameValueCouldBeFound = false;
                for (int i = 0; i < listBoxPropertyValues.Items.Count; i++)
                {
                    if (((DataRowView)listBoxPropertyValues.Items[i]).Row["PropertyValue"].ToString() == currentlySelectedPropertyValue
                        && ((DataRowView)listBoxPropertyValues.Items[i]).Row["Enabled"].ToString() == "-1")
                    {
                        listBoxPropertyValues.SelectedIndex = i;
                        sameValueCouldBeFound = true;
                        break;
                    }
                }

                // if the same value couldn't be found, selecting the first available
                if (!sameValueCouldBeFound)
                {
                    SelectFirstAvailableIndex();
                }
            }
            else
            {
                SelectFirstAvailableIndex();
            }

            // The cache is refreshed after either path so the next reload matches against what is
            // now shown.
            currentlySelectedPropertyValueIndex = listBoxPropertyValues.SelectedIndex;
            currentlySelectedPropertyValue = listBoxPropertyValues.Text;
        }

        /// <summary>
        /// Manage ListBox change: changing the images or showing a message in the statusBar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBoxPropertyValuesOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // this event is disabled while performing ListBox interface updates
            if (!selectedIndexChangedEventDisabled)
            {
                // Set again while handling, so selection changes made by ValueChanged subscribers
                // do not re-enter this handler.
                selectedIndexChangedEventDisabled = true;
                ListBox lbx = (ListBox)sender;

                currentlySelectedPropertyValueIndex = lbx.SelectedIndex;
                currentlySelectedPropertyValue = lbx.Text;

                producerIsDRAVEVIO = (targetPropertyKey == PropertyKey.Producer && listBoxPropertyValues.Text == "DRAVEVIO");

                // raising the ValueChanged event
                if (ValueChanged != null) ValueChanged(this, e);

                // re-enabling the changed event when finished
                selectedIndexChangedEventDisabled = false;
            }
        }

        /// <summary>
        /// Selects the first available index.
        /// </summary>
        private void SelectFirstAvailableIndex()
        {
            for (int i = 0; i < listBoxPropertyValues.Items.Count; i++)
            {
                // An item counts as available only when its Enabled column reads "-1"; unavailable
                // items are never picked automatically but can still be clicked.
                if (((DataRowView) listBoxPropertyValues.Items[i]).Row["Enabled"].ToString() == "-1")
                {
                    listBoxPropertyValues.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Manage item drawing in listbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBoxPropertyValuesOnDrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can be raised with index -1 for an empty list; there is nothing to draw
            // then.
            if (e.Index != -1)
            {
                Rectangle r = e.Bounds;
                DataRowView drv = (DataRowView) listBoxPropertyValues.Items[e.Index];

                // A selected item keeps its highlight even when unavailable; the grey background
                // only marks unselected unavailable items.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e.Graphics.FillRectangle(currentlyEnabled ? Brushes.RoyalBlue : Brushes.LightGray, r);
                    // disegnando quando il valore è non applicabile o non dichiarato
                    switch (drv.Row["PropertyValue"].ToString())
                    {
                        // The stored values "-10" and "-20" are shown as the not-applicable and
                        // not-declared texts instead of the raw value.
                        case ("-10"):
                            {
                                e.Graphics.DrawString(Program.PropertyNotApplicableText, e.Font, currentlyEnabled ? Brushes.White : Brushes.Gray, r);
                                break;
                            }
                        case ("-20"):
                            {
                                e.Graphics.DrawString(Program.PropertyNotDeclaredText, e.Font, currentlyEnabled ? Brushes.White : Brushes.Gray, r);
                                break;
                            }
                        default:
                            {
                                e.Graphics.DrawString(drv.Row["PropertyValue"].ToString(), e.Font, currentlyEnabled ? Brushes.White : Brushes.Gray, r);
                                break;
                            }
                    }
                }
                else
                {
                    // Unselected items are painted white when available and light grey otherwise,
                    // while the text colour follows only the control's enabled appearance.
                    Brush brush = drv.Row["Enabled"].ToString() == "-1" ? Brushes.White : Brushes.LightGray;

                    e.Graphics.FillRectangle(brush, r);

                    // disegnando quando il valore è non applicabile o non dichiarato
                    switch (drv.Row["PropertyValue"].ToString())
                    {
                        case ("-10"):
                            {
                                e.Graphics.DrawString(Program.PropertyNotApplicableText, e.Font, currentlyEnabled ? Brushes.Black : Brushes.Gray, r);
                                break;
                            }
                        case ("-20"):
                            {
                                e.Graphics.DrawString(Program.PropertyNotDeclaredText, e.Font, currentlyEnabled ? Brushes.Black : Brushes.Gray, r);
                                break;
                            }
                        default:
                            {
                                e.Graphics.DrawString(drv.Row["PropertyValue"].ToString(), e.Font, currentlyEnabled ? Brushes.Black : Brushes.Gray, r);
                                break;
                            }
                    }
                }
            }
        }
    }
}
