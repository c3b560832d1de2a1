/*
 * Builds the list of files attached to a node, each with its localized type, its description and a
 * combined language string. It can keep only files tagged with languages outside an excluded set.
 * GetFilesForNode first rebuilds the FilesInfoLanguages table, one row per file of the node
 * holding its language codes joined by plus signs. It then runs a query that joins Files to that
 * table and filters on it, so the two phases must run in this order within the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace SG2008.DataManagement.DataAccessLayer
{
    public class DalSqlFiles : DalSqlBase
    {
        public DalSqlFiles()
        {
        }

        public DataTable GetFilesForNode(string idNode, string languageToExclude)
        {
            DataTable dtFileLanguage;
            DataTable dtFile;
            DataTable dtInfoLanguages = new DataTable();
            DataRow drInfo;
            DataColumn dc;
            string sql;
            List<OleDbParameter> parameters = new List<OleDbParameter>();

            // Start creating InfoLanguages column of file if language is excluded
            dc = new DataColumn("IDFile", typeof(int));
            dtInfoLanguages.Columns.Add(dc);

            dc = new DataColumn("InfoLanguage", typeof(string));
            dtInfoLanguages.Columns.Add(dc);

            // Clears rows for every node, not only this one, so the table holds only what this
            // call writes below.
            sql = "DELETE FROM FilesInfoLanguages ";
            this.ExecuteNonQuery(sql, CommandType.Text);

            // Reads every file's languages in one query; DisplayOrder fixes the order of codes
            // inside each joined string.
            sql = "SELECT FilesFileLanguages.IDFile, Languages.CodeLanguage FROM FilesFileLanguages INNER JOIN Languages ON Languages.IDLanguage = FilesFileLanguages.IDLanguage WHERE 1=1 ";
            sql = sql + "ORDER BY DisplayOrder";
            dtFileLanguage = base.ReadDataTable(sql);

            sql = "SELECT IDFile FROM Files WHERE IDNode=?";
            dtFile = this.GetDataTable(sql, CommandType.Text, new OleDbParameter[] { new OleDbParameter("@IDNode", idNode) });

            for (int j = 0; j < dtFile.Rows.Count; j++)
            {
                int idFile = Int32.Parse(dtFile.Rows[j]["IDFile"].ToString());
                DataRow[] rows = dtFileLanguage.Select("IDFile=" + idFile.ToString());
                // Files with no language rows get no FilesInfoLanguages row and, since the final
                // query uses an INNER JOIN, drop out of the result.
                if (rows.Length > 0)
                {
                    string languages = string.Empty;
                    for (int k = 0; k < rows.Length; k++)
                    {
                        languages += rows[k]["CodeLanguage"] + "+";
                    }
                    // The loop leaves a trailing plus sign: codes IT and EN build IT+EN+, trimmed
                    // here to IT+EN.
                    if (languages.EndsWith("+"))
                    {
                        languages = languages.Remove(languages.Length - 1);
                    }
                    drInfo = dtInfoLanguages.NewRow();
                    drInfo["IDFile"] = idFile.ToString();
                    drInfo["InfoLanguage"] = languages;
                    dtInfoLanguages.Rows.Add(drInfo);
                }
            }

            sql = "INSERT INTO FilesInfoLanguages(IDFile, InfoLanguage) VALUES(?, ?)";
            for (int j = 0; j < dtInfoLanguages.Rows.Count; j++)
            {
                ExecuteNonQuery(sql, CommandType.Text, new OleDbParameter[] {
                    new OleDbParameter("@IDFile", dtInfoLanguages.Rows[j]["IDFile"]),
                    new OleDbParameter("@InfoLanguage", dtInfoLanguages.Rows[j]["InfoLanguage"].ToString()) });
            }
            // End creating InfoLanguages column of file if language is excluded

            sql =
                "SELECT TypeFile, " +
                "       FileName, " +
                "       FileFormat, " +
                "       IIF(Description IS NOT NULL, Description, FileName) AS Description, " +
                "       Languages " +
                "FROM " +
                "    ( " +
                "    SELECT (SELECT FileType " +
                "            FROM FilesTypesLanguages " +
                "            WHERE FilesTypesLanguages.IDLanguage=" + Program.IdLanguage + " AND Files.IDFileType=FilesTypesLanguages.IDFileType) AS TypeFile, " +
                "         FileName, " +
                "         FileFormat, " +
                "        (SELECT Description FROM FilesDescriptionsLanguages WHERE FilesDescriptionsLanguages.IDLanguage=" +
                Program.IdLanguage + " AND FilesDescriptionsLanguages.IDFile=Files.IDFile) AS Description, " +
                "        FilesInfoLanguages.InfoLanguage AS Languages " +
                "    FROM Files " +
                "        INNER JOIN FilesInfoLanguages ON FilesInfoLanguages.IDFile=Files.IDFile " +
                "    WHERE IDNode=?" +
                "    AND (@SQLFILTERLANGUAGE@)" +
                ") AS TempTable";
            // OleDb binds ? markers by position, not by name, so the node ID must be added before
            // the LIKE parameters, because IDNode=? precedes the filter in the text.
            parameters.Add(new OleDbParameter("@IDNode", idNode));

            if (languageToExclude != string.Empty)
            {
                string sqlSelect = "SELECT CodeLanguage FROM Languages WHERE 1=1 ";
                // Fetches the codes of all languages not excluded: each ID from the split list
                // adds one IDLanguage <> ? test.
                string[] idsLanguageToExclude = languageToExclude.Split(Program.separator);
                List<OleDbParameter> selectParameters = new List<OleDbParameter>();
                for (int j = 0; j < idsLanguageToExclude.Length; j++)
                {
                    sqlSelect = sqlSelect + " AND IDLanguage <> ?";
                    selectParameters.Add(new OleDbParameter("@IDLanguage" + j.ToString(), idsLanguageToExclude[j]));
                }
                dtFile = this.GetDataTable(sqlSelect, CommandType.Text, selectParameters.ToArray());

                // Starting from 1=0 makes the OR chain keep a file only when its language string
                // contains at least one remaining code. With languages 1 IT, 2 EN and 3 FR and
                // exclusion 1, the filter keeps IT+EN and FR but drops IT. If no code remains, the
                // filter stays 1=0 and no file is returned.
                string sqlFilter = "1=0 ";
                for (int j = 0; j < dtFile.Rows.Count; j++)
                {
                    sqlFilter = sqlFilter + "OR FilesInfoLanguages.InfoLanguage LIKE ? ";
                    parameters.Add(new OleDbParameter("@CodeLanguage" + j.ToString(), "%" + dtFile.Rows[j]["CodeLanguage"].ToString() + "%"));
                }
                sql = sql.Replace("@SQLFILTERLANGUAGE@", sqlFilter);
            }
            else
            {
                // With no exclusion the placeholder becomes 1=1, so every file of the node that
                // has at least one language is returned.
                sql = sql.Replace("@SQLFILTERLANGUAGE@", "1=1");
            }

            return this.GetDataTable(sql, CommandType.Text, parameters.ToArray());
        }
    }
}
