/*
 * Writes the manager's current project as plain readable text. The text has a header with name,
 * vision and owner, then each non-archived milestone with its counts and tasks, then the project
 * notes. Milestones follow MilestoneComparerDue order and tasks follow TaskComparerRating order.
 * Export(manager, target, data) returns the text and passes it to the target when given. The
 * parameterless Export gets a file name from a dialog and routes the text there through a
 * FileExportTarget.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using System.Diagnostics;

namespace ProjectLib
{
	public class TextProjectExporter : IProjectExporter
	{
		ProjectManager _manager = null;
		IExportTarget _target = null;

		public string Name
		{
			get { return "Text"; }
		}
		
		public bool Licensed
		{
			// Returns false here, whereas the other exporters in this code return true.
			get { return false; }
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
		/// The data argument is ignored. A null manager yields an empty string and no call to the
		/// target. A null project yields an empty string that is still sent.
		/// </summary>
		public object Export( ProjectManager manager, IExportTarget target, object data)
		{
			StringBuilder builder = new StringBuilder();
			
			if ( null != manager )
			{
				Project p = manager.CurrentProject;
			    
			    if ( null != p )
			    {
					ArrayList mss = p.GetMilestoneArray( new MilestoneComparerDue() );
					
			    	builder.AppendFormat( "Project: {0}\n", p.ProjectName );
					builder.AppendLine("----------------");
					builder.AppendLine("");
					builder.AppendFormat( "Vision: {0}\n", p.ProjectMission );

					// The Owner line is written only when the owner id is found in Users and maps
					// to a non-null user; otherwise it is omitted.
					if ( manager.Users.ContainsKey( p.OwnerId ) )
					{
						User owner = manager.Users[p.OwnerId];
						
						if ( null != owner )
						{
							builder.AppendFormat( "Owner: {0}\n", owner.ToString() );
						}
					}

					builder.AppendLine("");
					builder.AppendLine("Milestones");
					builder.AppendLine("");
					
					foreach( Milestone m in mss )
					{
						if ( m.Archived )
							continue;
						
						builder.AppendLine("------");
						builder.AppendFormat( "Milestone: {0}\n", m.ToString() );
						builder.AppendLine("");
						builder.AppendFormat( "Complete: {0} - Incomplete: {1}\n", m.NumberComplete, m.NumberIncomplete);
						builder.AppendLine("");
						builder.AppendLine("Tasks");
						
						ArrayList tasks = m.GetTaskArray( new TaskComparerRating() );
						
						foreach( Task t in tasks )
						{
							builder.AppendLine("------");							
							builder.AppendFormat( "{0}\n", t.TaskName );
							builder.AppendLine("");									
							// Notes are written as they are. A note spanning several lines keeps
							// its own line breaks.
							builder.AppendLine( t.Notes );
							builder.AppendLine("");		
							
							string owner = "";
							
							if ( manager.Users.ContainsKey(t.AssignedUserID) )
							{
								User u = manager.Users[t.AssignedUserID];
								
								if ( null != u )
								{
									owner = u.ToString();
								}
							}
							
							// Due uses the short date form, while Created On and Completed On
							// below use the full DateTime ToString, which includes the time.
							builder.AppendFormat( "Due: {0} - Rating: {1} - Owner: {2}\n", t.Due.ToShortDateString(), t.Rating, owner );
							
							// Tasks not yet completed show Still to Do instead of a completion
							// time.
							string state = "Still to Do";
							
							if ( t.Completed )
								state = t.CompletedOn.ToString();
							
							builder.AppendFormat( "Created On: {0} - Completed On: {1}\n", t.CreatedOn, state );
							
							builder.AppendLine("------");
						}
						
						builder.AppendLine("------");
					}

					builder.AppendLine("");
					builder.AppendLine("Project Notes");
					builder.AppendLine("------");
					
					// Every note is listed with its Id and Description under the Project Notes
					// heading, after all milestones.
					var notes = p.GetProjectNoteArray( null );
					
					foreach ( Note n in notes )
					{
						builder.AppendLine("Project Note");
						builder.AppendLine("------");
						builder.AppendFormat( "Id: {0}\n", n.Id.ToString() );
						builder.AppendFormat( "Description: {0}\n", n.Description );
					}
			    }
				
				if ( null != target ) target.ReceiveExport( builder.ToString() );
			}
			
			return builder.ToString();
		}
		
		/// <summary>
		/// Throws unless ProjectManager is set. The dialog opens in the executable's folder,
		/// cancelling writes nothing, and the exporter itself is returned.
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
			dialog.Title = "Export Text File";
			dialog.AddExtension = true;
			dialog.DefaultExt="*.txt";
			dialog.Filter = "Text|*.txt";
			dialog.FileName = "";
			dialog.RestoreDirectory = true;
			dialog.InitialDirectory = path;
			
			if ( dialog.ShowDialog() == DialogResult.OK )
			{
				FileExportTarget fileTarget = new FileExportTarget();
				fileTarget.FileName = dialog.FileName;

				this.ProjectManager = _manager;
				// Target must be set before the call below, since that call hands _target the
				// text.
				this.Target = fileTarget;
				this.Export( _manager, _target, null);
				
				if ( MessageBox.Show("Do you want to see the exported data?", "Show Report", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					Process.Start(fileTarget.FileName);
				}
			}
			
			return this;
		}
	}
}
