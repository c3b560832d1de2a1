/*
 * Collection base whose subclasses must each supply their own ToString text.
 */
using System.Collections;

namespace SG2008.DataManagement.BaseObjects
{
	public abstract class ProjectCollectionBase : System.Collections.CollectionBase
	{
		public abstract override string ToString();
	}
}
