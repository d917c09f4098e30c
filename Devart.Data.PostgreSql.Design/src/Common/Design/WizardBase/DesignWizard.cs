using System.ComponentModel.Design;

using Microsoft.VisualStudio.Shell.Interop;

using EnvDTE;
using System.Windows.Forms;

namespace Devart.Common.Design.WizardBase
{
	/// <summary>
	/// DesignWizard is used to support wizard in a designer surface
	/// </summary>
	public abstract class DesignWizard : Wizard
	{
		/// <summary>
		/// Shows the wizard for the given designer host, project and document.
		/// </summary>
		public virtual DialogResult ShowWizard(IDesignerHost designerHost, IIdeProject project, string documentName)
		{
			// An explicit project takes precedence; otherwise one is built from the designer host.
			// When both are null, the project field keeps whatever it held before this call.
			this.documentName = documentName;
			this.designerHost = designerHost;
			if (project != null)
			{
				this.project = project;
			}
			else if (designerHost != null)
			{
				this.project = IdeFactory.CreateProject(designerHost);
			}
			// The fields above must be set before this call, since the wizard pages can read them
			// through the properties below.
			return ShowWizard();
		}
		
		#region Protected members

		/// <summary>
		/// Contains the designer host.
		/// </summary>
		protected IDesignerHost designerHost;

		/// <summary>
		/// Represents the project which will help to get project settings.
		/// </summary>
		protected IIdeProject project;

		/// <summary>
		///  Represents the document name.
		/// </summary>
		protected string documentName;

		#endregion

		#region Properties
		public string DocumentName
		{
			get 
			{
				return documentName;
			}
		}

		public IDesignerHost DesignerHost
		{
			get
			{
				return designerHost;
			}
		}

		public IIdeProject Project
		{
			get
			{	
				return project;
			}
		}	
		#endregion
	}
}
