/*
 * Serialises the manager's current project as XML under a pmnet root. Inside are the project's id,
 * name, vision and owner, its non-archived milestones with their tasks and labels, and its project
 * notes. Free text goes through Escape. Dates and numbers are written with their default string
 * forms. Export(manager, target, data) returns the document and passes it to the target when
 * given. The parameterless Export asks for a file and sends the document there via a
 * FileExportTarget.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Security;

namespace ProjectLib
{
	public class XMLProjectExporter : IProjectExporter
	{
		ProjectManager _manager = null;
		IExportTarget _target = null;
		

		public string Name
		{
			get { return "XML"; }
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
		/// Convert.ToString gives an empty string for null. SecurityElement.Escape then replaces
		/// &lt;, &gt;, &amp;, double and single quotes with entities, so the result can sit inside
		/// element text or quoted attributes.
		/// </summary>
		private static string Escape( object value )
		{
			return SecurityElement.Escape( Convert.ToString( value ) );
		}
				
		/// <summary>
		/// The data argument is ignored. A null manager returns an empty string without calling the
		/// target. A null project returns an empty string that is still sent to the target.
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
					
					// The version attribute comes from the file version of the assembly containing
					// this code.
					Assembly exe = Assembly.GetExecutingAssembly(); 
					FileVersionInfo info = FileVersionInfo.GetVersionInfo(exe.Location);
					
					builder.AppendLine("<?xml version=\"1.0\"?>");
			    	// Placeholders are reversed: {1} is the file version and {0} is the assembly
			    	// full name of the exporter's runtime type.
			    	builder.AppendFormat( "<pmnet version=\"{1}\" assembly='{0}'>\n", this.GetType().Assembly.FullName, info.FileVersion );

			    	builder.AppendFormat( "<project id='{0}'>\n", p.Id.ToString() );
			    	builder.AppendFormat( "<name>{0}</name>\n", Escape( p.ProjectName ) );
			    	builder.AppendFormat( "<vision>{0}</vision>\n", Escape( p.ProjectMission ) );

					// The project owner element is omitted when the id is absent from Users or
					// maps to null. The same rule applies per task below.
					if ( manager.Users.ContainsKey( p.OwnerId ) )
					{
						User owner = manager.Users[p.OwnerId];
						
						if ( null != owner )
						{
					    	builder.AppendFormat( "<owner id='{0}'>{1}</owner>\n", Escape( owner.Id.ToString() ), Escape( owner.ToString() ) );
						}
					}

			    	builder.AppendLine( "<milestones>");
										
					foreach( Milestone m in mss )
					{
						if ( m.Archived )
							continue;
												
						builder.AppendFormat( "<milestone id='{0}'>\n", m.Id.ToString() );
						builder.AppendFormat( "<name>{0}</name>\n", Escape( m.Name ) );
						builder.AppendFormat( "<due>{0}</due>\n", m.Due.ToShortDateString() );
						builder.AppendFormat( "<group>{0}</group>\n", Escape( m.Tag ) );
						// LastModified uses the default DateTime ToString, so unlike due it
						// includes the time and depends on the current culture.
						builder.AppendFormat( "<lastmodified>{0}</lastmodified>\n", m.LastModified );
						builder.AppendFormat( "<complete>{0}</complete>\n", m.NumberComplete );
						builder.AppendFormat( "<incomplete>{0}</incomplete>\n", m.NumberIncomplete );
						
						builder.AppendLine( "<tasks>" );
						
						ArrayList tasks = m.GetTaskArray( new TaskComparerRating() );
						
						foreach( Task t in tasks )
						{
							builder.AppendFormat( "<task id='{0}'>\n", t.Id.ToString() );
							builder.AppendFormat( "<name>{0}</name>\n", Escape( t.TaskName ) );
							builder.AppendFormat( "<due>{0}</due>\n", t.Due.ToShortDateString() );
							builder.AppendFormat( "<rating>{0}</rating>\n", t.Rating );
							builder.AppendFormat( "<notes>{0}</notes>\n", Escape( t.Notes ) );
							builder.AppendFormat( "<key>{0}</key>\n", Escape( t.Key ) );
							
							if ( manager.Users.ContainsKey( t.AssignedUserID ) )
							{
								User u = manager.Users[t.AssignedUserID];
								
								if ( null != u )
								{
									builder.AppendFormat( "<owner id='{0}'>{1}</owner>\n", Escape( u.Id.ToString() ), Escape( u.ToString() ) );
								}
							}

							builder.AppendFormat( "<createdon>{0}</createdon>\n", t.CreatedOn );
							builder.AppendFormat( "<lastmodified>{0}</lastmodified>\n", t.LastModified );
							// completedon is always written, even when completed is False. A
							// reader has to check completed to know whether the date means
							// anything.
							builder.AppendFormat( "<completedon>{0}</completedon>\n", t.CompletedOn );
							builder.AppendFormat( "<completed>{0}</completed>\n", t.Completed );
							
							builder.AppendLine( "<labels>" );
							
							// One label element per entry in Labels, carrying its id and name. The
							// labels element is empty when there are none.
							foreach ( Label l in t.Labels )
							{
								builder.AppendFormat( "<label id='{0}'>{1}</label>\n", Escape( l.Id.ToString() ), Escape( l.Name ) );
							}
							
							builder.AppendLine( "</labels>" );
							
							builder.AppendLine("</task>");
						}
						
						builder.AppendLine("</tasks>");			
						
						builder.AppendLine("</milestone>");
					}
					
					builder.AppendLine("</milestones>");
					
					builder.AppendLine("<projectnotes>" );
					
					// Project notes follow all milestones, each with its id and escaped
					// description.
					var notes = p.GetProjectNoteArray( null );
					
					foreach ( Note n in notes )
					{
						builder.AppendFormat( "<projectnote id='{0}'>\n", n.Id.ToString() );
						builder.AppendFormat( "<description>{0}</description>\n", Escape( n.Description ) );
						builder.AppendLine( "</projectnote>" );
					}

					builder.AppendLine("</projectnotes>" );
					
					builder.AppendLine("</project>" ); 
					
					builder.AppendLine("</pmnet>" ); 
			    }
				
				if ( null != target ) target.ReceiveExport( builder.ToString() );
			}
						
			return builder.ToString();
		}
		
		/// <summary>
		/// Throws unless ProjectManager is set first. Cancelling the dialog writes nothing, and the
		/// exporter itself is returned.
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
			dialog.Title = "Export XML File";
			dialog.AddExtension = true;
			dialog.DefaultExt="*.xml";
			dialog.Filter = "XML|*.xml";
			dialog.FileName = "";
			dialog.RestoreDirectory = true;
			dialog.InitialDirectory = path;
			
			if ( dialog.ShowDialog() == DialogResult.OK )
			{
				FileExportTarget fileTarget = new FileExportTarget();
				fileTarget.FileName = dialog.FileName;

				this.ProjectManager = _manager;
				this.Target = fileTarget;
				// This call relies on Target having just been set, since it passes _target to
				// receive the XML.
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
