/*
 * Renders the manager's current project as one HTML page: a heading with the project name, then a
 * table with a block for each non-archived milestone, each block nesting a table of that
 * milestone's tasks. Milestones follow MilestoneComparerDue order and tasks follow
 * TaskComparerRating order. Text taken from the project passes through Encode before it is placed
 * in markup. Export(manager, target, data) builds the page, sends it to the target if one is
 * given, and returns it. The parameterless Export picks a file through a save dialog and routes
 * the page to it via a FileExportTarget.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Net;

namespace ProjectLib
{
	public class HTMLProjectExporter : IProjectExporter
	{
		ProjectManager _manager = null;
		IExportTarget _target = null;
		
		public string Name
		{
			get { return "HTML"; }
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
		/// Convert.ToString turns null into an empty string, then HtmlEncode replaces characters
		/// such as &lt; and &amp; with entities. Names, tags and owners therefore show as text
		/// instead of being read as markup.
		/// </summary>
		private static string Encode( object value )
		{
			return WebUtility.HtmlEncode( Convert.ToString( value ) );
		}
		
		/// <summary>
		/// The data argument is ignored. A null manager returns an empty string and leaves the
		/// target untouched. A null current project also yields an empty string, but that empty
		/// string is still passed to the target.
		/// </summary>
		public object Export( ProjectManager manager, IExportTarget target, object data )
		{
			StringBuilder builder = new StringBuilder();
			
			if ( null != manager )
			{
				Project p = manager.CurrentProject;
			    
			    if ( null != p )
			    {
			    	builder.AppendLine( "<html>" );
			    	builder.AppendLine( "<head>" );
			    	builder.AppendLine( "<meta http-equiv=\"content-type\" content=\"text/html; charset=UTF-8\">" );
			    	// The project name is encoded separately for the title here and for the h1
			    	// heading below.
			    	builder.AppendLine( string.Format("<title>{0}</title>", Encode( p.ProjectName )) );
			    	builder.AppendLine( "</head>" );
			    	builder.AppendLine( "<body style=\"font-family: Microsoft Sans Serif\">" );
			    	
					ArrayList mss = p.GetMilestoneArray( new MilestoneComparerDue() );

					builder.AppendLine( "<div id=heading>" );
					builder.AppendLine( string.Format("<h1 style=\"background-color: #B0C4DE;font-size:14pt;padding-top:5px;padding-bottom:5px;margin-top:0;margin-bottom:1px\">{0}</h1>", Encode( p.ProjectName )) );
					builder.AppendLine( "</div>" );
					
					builder.AppendLine( "<div id='data'>" );
					
					builder.AppendLine( "<h2 style=\"background-color: #7799BB; font-size:12pt;padding-top:5px;padding-bottom:5px;margin-top:0;margin-bottom:0\">Milestones</h2>" );
					// Each milestone adds three rows to this table: a title row, a data row, and a
					// row whose single cell spans the five columns and holds the nested task
					// table.
					builder.AppendLine( "<table id='milestones' width='100%'>" );
					
					foreach( Milestone m in mss )
					{
						if ( m.Archived )
							continue;
						
						// The title row is emitted again for every milestone rather than once at
						// the top of the table.
						builder.AppendLine( "<tr id='milestone-title' style=\"background-color: #6699CC;font-size:11pt\">" );
						// AppendFormat adds no line break, so all cells of a row end up on one
						// line, and the closing AppendLine ends it.
						builder.AppendFormat( "<td class='name' width='45%'>{0}</td>", "Milestone Name" );
						builder.AppendFormat( "<td class='due' width='10%'>{0}</td>", "Due Date" );
						builder.AppendFormat( "<td class='group'>{0}</td>", "Group" );
						builder.AppendFormat( "<td class='complete'>{0}</td>", "Complete" );
						builder.AppendFormat( "<td class='incomplete'>{0}</td>", "Still to Do" );
						builder.AppendLine( "</tr>" );
						builder.AppendLine( "<tr id='milestone-data' style=\"font-size:11pt\">" );
						builder.AppendFormat( "<td class='name' width='45%'>{0}</td>", Encode( m.Name ) );
						builder.AppendFormat( "<td class='due'>{0}</td>", m.Due.ToShortDateString() );
						builder.AppendFormat( "<td class='group'>{0}</td>", Encode( m.Tag ) );
						builder.AppendFormat( "<td class='complete'>{0}</td>", m.NumberComplete);
						builder.AppendFormat( "<td class='incomplete'>{0}</td>", m.NumberIncomplete);
						builder.AppendLine( "</tr>" );
						builder.AppendLine( "<tr id='milestone-tasks' colspan='5'>" );
						builder.AppendFormat( "<td colspan='5'>" );
						
						builder.AppendLine( "<table id='tasks' width='100%'>" );
						builder.AppendLine( "<tr id='task-title' style=\"background-color: #D3D3D3;font-size:10pt\">" );
						builder.AppendFormat( "<td class='name' width='45%'>{0}</td>", "Task Name" );
						builder.AppendFormat( "<td class='due' width='10%'>{0}</td>", "Due Date" );
						builder.AppendFormat( "<td class='rating'>{0}</td>", "Rating" );
						builder.AppendFormat( "<td class='owner'>{0}</td>", "Owner" );
						builder.AppendFormat( "<td class='completed'>{0}</td>", "Completed" );
						builder.AppendFormat( "<td class='completed-on'>{0}</td>", "Completed On" );
						builder.AppendFormat( "<td class='created-on'>{0}</td>", "Created On" );
						builder.AppendLine( "</tr>" );
						
						// Tasks are fetched per milestone in TaskComparerRating order.
						ArrayList tasks = m.GetTaskArray( new TaskComparerRating() );
						
						foreach( Task t in tasks )
						{
							builder.AppendLine( "<tr id='task-data' style=\"font-size:9pt\">" );
							builder.AppendFormat( "<td class='name'>{0}</td>", Encode( t.TaskName ) );
							builder.AppendFormat( "<td class='due'>{0}</td>", t.Due.ToShortDateString() );
							builder.AppendFormat( "<td class='rating'>{0}</td>", t.Rating.ToString() );
							
							// Remains empty when the assigned user id is unknown or maps to null,
							// giving an empty Owner cell.
							string owner = "";
							
							if ( manager.Users.ContainsKey( t.AssignedUserID ) )
							{
								User u = manager.Users[t.AssignedUserID];
								
								if ( null != u )
								{
									owner = u.ToString();
								}
							}
							
							builder.AppendFormat( "<td class='owner'>{0}</td>", Encode( owner ) );
							builder.AppendFormat( "<td class='completed'>{0}</td>", t.Completed.ToString() );
							
							// An incomplete task shows the words Still to Do in the Completed On
							// column instead of a date.
							if ( t.Completed)
							{
								builder.AppendFormat( "<td class='completed-on'>{0}</td>", t.CompletedOn.ToShortDateString() );
							}
							else
							{
								builder.AppendFormat( "<td class='completed-on'>{0}</td>", "Still to Do" );
							}

							builder.AppendFormat( "<td class='created-on'>{0}</td>", t.CreatedOn.ToShortDateString() );
							builder.AppendLine( "</tr>" );
						}
						
						// Closes the nested task table, then the spanning cell and its row, in
						// reverse order of how they were opened.
						builder.AppendLine( "</table>" );
						builder.AppendLine( "</td></tr>" );
					}
					
					builder.AppendLine( "</table>" );
					builder.AppendLine( "</div>" );
					
					builder.AppendLine( "</body>" );
			    	builder.AppendLine( "</html>" );
			    }
				
				if ( null != target ) target.ReceiveExport( builder.ToString() );
			}
			
			return builder.ToString();
		}
		
		/// <summary>
		/// Throws unless ProjectManager is set. It starts the dialog in the executable's folder,
		/// writes nothing on cancel, and returns the exporter.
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
			dialog.Title = "Export";
			dialog.AddExtension = true;
			dialog.DefaultExt="*.html";
			dialog.Filter = "HTML|*.html";
			dialog.FileName = "";
			dialog.RestoreDirectory = true;
			dialog.InitialDirectory = path;
			
			if ( dialog.ShowDialog() == DialogResult.OK )
			{
				FileExportTarget fileTarget = new FileExportTarget();
				fileTarget.FileName = dialog.FileName;

				this.ProjectManager = _manager;
				// Setting Target first matters because the next call passes _target, which is how
				// the page reaches the chosen file.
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
