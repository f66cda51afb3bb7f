/*
 * Lets the user choose a .pmd or .dat project, loads it, and brings an outdated one up to date and
 * writes it back. It then merges the project into the supplied manager. Cancelling the dialog
 * returns false and leaves the manager untouched.
 */
namespace ProjectLib
{
	public class ProjectImporter : IProjectImporter
	{
		#region IProjectImporter Members

		public string Name
		{
			get { return "and Merge a .pmd File"; }
		}

		public bool Licensed
		{
			get { return true; }
		}

		public bool Import(ProjectManager manager)
		{
			bool result = false;

			System.Windows.Forms.OpenFileDialog importDialog = new System.Windows.Forms.OpenFileDialog();
			importDialog.DefaultExt = "*.pmd";
			importDialog.AddExtension = true;
			importDialog.Filter = "Project Manager|*.pmd;*.dat";
			importDialog.Title = "Import Project File";
			importDialog.RestoreDirectory = true;
			if (importDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				IProjectStore store = new FileProjectStore();
				store.Source = importDialog.FileName;

				ProjectManager importManager = store.LoadProject();
				if(importManager != null && importManager.NeedsUpdating())
				{
					ProjectUpdater projectUpdater = new ProjectUpdater(importManager);
					projectUpdater.Update();

					try
					{
						// Any exception from the save is swallowed, so the updated project is
						// still merged even if writing it back fails.
						store.SaveProject(importManager);
					}
					catch
					{
					}
				}
				// The store is unlocked whether or not a project loaded or was updated.
				store.Unlock(false);

				if (importManager != null)
				{
					manager.Merge(importManager, false, true, true);
				}

				// True means only that the dialog was confirmed, not that a project was merged.
				result = true;
			}

			return result;
		}
		#endregion
	}
}
