using System.Windows.Forms;

using Privifen.Library.Data.Did;
using Privifen.Did.UtilityLib;

namespace Privifen.Did.Editor
{
	/// <summary>
	/// Summary description for QueryParamsBuilder.
	/// </summary>
	public class QueryParamsBuilder
	{
		/// <summary>
		/// The main form is stored, but this class uses it for nothing else.
		/// </summary>
		DidEditorMainForm didEditor;

		// constructor
		public QueryParamsBuilder(DidEditorMainForm mainForm)
		{
			didEditor = mainForm;
		}
	}
}
