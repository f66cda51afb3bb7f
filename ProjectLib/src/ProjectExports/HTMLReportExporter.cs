/*
 * Saves a list of reportable items as an HTML report chosen through a save dialog. The caller sets
 * ReportName, and optionally Property and PropertyType, before calling Export with a List of
 * IReportable. ProjectHelper then builds either a grouped or a plain listing, and the result goes
 * to a new FileExportTarget. The exporter reports itself as not displayed, and its parameterless
 * Export does nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;

namespace ProjectExports
{
	public class HTMLReportExporter : ProjectLib.IProjectExporter
	{
		ProjectLib.ProjectManager _manager = null;
		ProjectLib.IExportTarget _target = null;
		
		#region Members
		
		string _reportName = null;
		/// <summary>
		/// _property and _type are set only through the write-only Property and PropertyType
		/// setters. They stay set across calls until overwritten.
		/// </summary>
		List<ProjectLib.IReportable> _list = null;
		string _property = null;
		Type _type = null;
		
		#endregion
		
		#region Properties
		
		public string ReportName
		{
			get { return _reportName; }
			set { this._reportName = value; }
		}

		public string Name
		{
			get { return "HTML Report Exporter"; }
		}
		
		public ProjectLib.ProjectManager ProjectManager
		{
			get { return _manager; }
			set { _manager = value; }
		}
		
		public ProjectLib.IExportTarget Target
		{
			get { return _target; }
			set { _target = value; }
		}
		
		public bool Licensed
		{
			get { return true; }
		}
		
		public bool Displayed
		{
			get { return false; }
		}
		
		public string Property
		{
			set { _property = value; }
		}
		
		public Type PropertyType
		{
			set { _type = value; }
		}
		
		#endregion
		
		#region Methods
		
		/// <summary>
		/// The target argument is ignored. Output always goes to the file picked in the dialog, and
		/// the method returns the exporter itself.
		/// </summary>
		public object Export(ProjectLib.ProjectManager manager, ProjectLib.IExportTarget target, object data)
		{
			// Assigned before the null check, so a null manager also clears the stored one before
			// the throw.
			_manager = manager;
			
			if ( null == manager )
			{
				throw new Exception( "Must assign ProjectManager instance to exporter." );
			}
			
			// Null data fails this type test and throws as well.
			if ( data is List<ProjectLib.IReportable> )
			{
				_list = data as List<ProjectLib.IReportable>;
			}
			else
			{
				throw new Exception( "Expects List of IReportable types." );
			}
			
			SaveFileDialog dialog = new SaveFileDialog();
			FileInfo info = new FileInfo(Application.ExecutablePath);
			string path = info.DirectoryName;
			dialog.Title = "Export Report Results";
			dialog.AddExtension = true;
			dialog.DefaultExt="*.html";
			dialog.Filter = "HTML|*.html";
			dialog.FileName = "";
			dialog.RestoreDirectory = true;
			dialog.InitialDirectory = path;
			
			if ( dialog.ShowDialog() == DialogResult.OK )
			{
				ProjectLib.ProjectHelper helper = new ProjectLib.ProjectHelper(_manager);
				
				StringBuilder builder = null;

				// An empty or null Property gives a simple list. "tags" in any case, such as
				// "Tags", groups by labels. Any other name groups by that property using
				// PropertyType.
				if ( null != _property && _property.Length > 0)
				{
					
					if ( _property.ToLower() == "tags" )
					{
						var groups = helper.BuildLabelGroupList( _list );
						builder = helper.GetHTMLForGroupByList( groups, _reportName );
					}
					else
					{
						var groups = helper.BuildGroupByList(_list, _property, _type);
						builder = helper.GetHTMLForGroupByList(groups, _reportName );
					}
				}
				else
				{
					builder = helper.getHTMLForSimpleList( _list, _reportName );
				}
				
				// A fresh FileExportTarget replaces any earlier Target for each saved report.
				var fileTarget = new ProjectLib.FileExportTarget();
				fileTarget.FileName = dialog.FileName;
				_target = fileTarget;

				if ( null != _target ) _target.ReceiveExport( builder.ToString() );

				if ( MessageBox.Show("Do you want to see the exported data?", "Show Report", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					Process.Start(fileTarget.FileName);
				}
			}
			
			return this;
		}
		
		/// <summary>
		/// Returns null without showing a dialog. Reports are produced only through the
		/// three-argument overload.
		/// </summary>
		public object Export()
		{
			return null;
		}

		#endregion
	}
}
