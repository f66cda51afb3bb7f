namespace ProjectLib
{
	/// <summary>
	/// Factory that creates an IProjectStore for a given store name. Unknown names fall back to the file store.
	/// </summary>
	public class ProjectStoreFactory
	{
		public IProjectStore GetProjectStore(string store)
		{
			IProjectStore ps = null;

			if(store == "ProjectLib.FileProjectStore")
			{
				ps = new FileProjectStore();
			}
			else
			{
				// default
				ps = new FileProjectStore();
			}

			return ps;
		}
	}


}
