/*
 * Turns the manager's current project into comma-separated text: one header row, then one row per
 * task of each non-archived milestone. Milestones are taken in MilestoneComparerDue order and
 * tasks in TaskComparerRating order. Export(manager, target, data) builds the text, hands it to
 * the target when one is given, and returns it. The parameterless Export asks for a file name,
 * wraps it in a FileExportTarget, stores that in Target, and then runs the same method.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using System.Diagnostics;

namespace ProjectLib
{
	public class CSVProjectExporter : IProjectExporter
	{
		ProjectManager _manager = null;
		IExportTarget _target = null;
		
		public string Name
		{
			get { return "CSV"; }
		}
		
		public bool Licensed
		{
			get { return true; }
		}
		
		public bool Displayed
		{
			get { return true; }
		}
		
		public ProjectManager ProjectManager
		{
			get { return _manager; }
			set { _manager = value; }
		}
		
		public IExportTarget Target
		{
			get { return _target; }
			set { _target = value; }	
		}
		
		/// <summary>
		/// The data argument is ignored. A null manager gives an empty string and nothing reaches
		/// the target. A null current project gives just the header row, and that row is still
		/// sent.
		/// </summary>
		public object Export( ProjectManager manager, IExportTarget target, object data)
		{
			StringBuilder builder = new StringBuilder();
			
			if ( null != manager )
			{
				// Both format strings place arguments by index rather than in order, so the
				// columns come out as Project Name, Project Owner, Milestone, Group, Task Name,
				// Task Key, Task Notes, Task Owner, Task Due Date, Task Completed, Task Completed
				// On, Task Rating, Task Tags. For example, index 8 sits second. The header and the
				// row format must change together, or headers and values drift apart.
				builder.AppendLine( 
				                   string.Format(
				                                 "{0},{8},{1},{2},\"{3}\",{11},\"{12}\",{9},{4},{5},{6},{7},{10}", 
				                                 "Project Name", 
				                                 "Milestone", 
				                                 "Group", 
				                                 "Task Name", 
				                                 "Task Due Date",
				                                 "Task Completed",
				                                 "Task Completed On",
				                                 "Task Rating",
				                                 "Project Owner",
				                                 "Task Owner",
				                                 "Task Tags",
				                                 "Task Key",
				                                 "Task Notes"
				                                )
				                  );
				
				Project p = manager.CurrentProject;

				if ( null != p )
				{
					ArrayList mss = p.GetMilestoneArray( new MilestoneComparerDue() );

					// Stays empty when the owner id is missing from Users or maps to null, which
					// leaves that column blank on every row.
					string projectOwner = "";

					if ( manager.Users.ContainsKey( p.OwnerId ) )
					{
						User owner = manager.Users[p.OwnerId];
						
						if ( null != owner )
						{
							projectOwner = owner.ToString();
						}
					}
			    	
					foreach ( Milestone m in mss )
					{
						if ( m.Archived )
							continue;

						ArrayList tasks = m.GetTaskArray( new TaskComparerRating() );				
						
						foreach( Task t in tasks )
						{
							string owner = "";
							
							if ( manager.Users.ContainsKey(t.AssignedUserID) )
							{
								User u = manager.Users[t.AssignedUserID];
								
								if ( null != u )
								{
									owner = u.ToString();
								}
							}
							
							// Left empty for tasks not yet completed, so their Completed On column
							// is blank.
							string completedOn = "";
							
							if ( t.Completed )
								completedOn = t.CompletedOn.ToShortDateString();

							// Every data field is written inside double quotes, so commas within a
							// value stay in its column. Embedded double quotes become single
							// quotes because they would otherwise end the field early.
							var taskName = t.TaskName.Replace("\"", "'");
							var taskNotes = t.Notes.Replace("\"", "'");
							
							builder.AppendLine(
							                   string.Format("\"{0}\",\"{8}\",\"{1}\",\"{2}\",\"{3}\",\"{11}\",\"{12}\",\"{9}\",\"{4}\",\"{5}\",\"{6}\",\"{7}\",\"{10}\"", 
							                                 p.ProjectName.Replace("\"", "'"), 
							                                 m.Name.Replace("\"", "'"), 
							                                 m.Tag.Replace("\"", "'"), 
							                                 taskName, 
							                                 t.Due.ToShortDateString(),
							                                 t.Completed.ToString(),
							                                 completedOn,
							                                 t.Rating.ToString(),
							                                 projectOwner.Replace("\"", "'"),
							                                 owner.Replace("\"", "'"),
							                                 t.GetLabelString().Replace("\"", "'"),
							                                 t.Key.Replace("\"", "'"),
							                                 taskNotes
							                                )
							                  );
						}
					}
			    }
				
				if ( null != target ) target.ReceiveExport( builder.ToString() );
			}
						
			return builder.ToString();
		}
		
		/// <summary>
		/// Throws unless ProjectManager was set first. The dialog starts in the running
		/// executable's folder, and cancelling writes nothing. Returns the exporter itself, not the
		/// text.
		/// </summary>
		public object Export()
		{
			if ( null == _manager )
			{
				throw new Exception( "Must assign ProjectManager instance to exporter." );
			}

			SaveFileDialog dialog = new SaveFileDialog();
			FileInfo info = new FileInfo(Application.ExecutablePath);
			string path = info.DirectoryName;
			dialog.Title = "Export CSV File";
			dialog.AddExtension = true;
			dialog.DefaultExt="*.csv";
			dialog.Filter = "Comma Seperated|*.csv";
			dialog.FileName = "";
			dialog.RestoreDirectory = true;
			dialog.InitialDirectory = path;
			
			if ( dialog.ShowDialog() == DialogResult.OK )
			{
				FileExportTarget fileTarget = new FileExportTarget();
				fileTarget.FileName = dialog.FileName;

				this.ProjectManager = _manager;
				// Target must be assigned before the next call, because that call passes _target
				// and the text goes to this FileExportTarget.
				this.Target = fileTarget;
				this.Export( _manager, _target, null);
				
				// Process.Start on the file name opens it with the program the shell associates
				// with its extension.
				if ( MessageBox.Show("Do you want to see the exported data?", "Show Report", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					Process.Start(fileTarget.FileName);
				}
			}
			
			return this;
		}
	}
}
