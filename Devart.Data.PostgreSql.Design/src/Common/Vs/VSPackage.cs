/*
 * Base Visual Studio package that registers menu commands forwarding to an AddinProvider
 * controller, answers the shell's installed-product queries, and writes a licenses file into
 * qualifying projects at each build start. Initialize wires the commands and attaches a
 * BroadcastListener to the shell; on the first application activation with DTE available, the
 * listener calls SubscribeBuildEvents, which initializes the controller and hooks
 * AddLicenseFilesOnBuild to OnBuildBegin. Subclasses supply the package GUID, product strings,
 * component name, controller and license text. Dispose detaches the listener with the cookie saved
 * during Initialize.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.ComponentModel.Design;
using System.Resources;
using System.Windows.Forms;
using System.Data.Common;
using System.Windows.Forms.Design;
using System.Text;

using Microsoft.Win32;

using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

using EnvDTE;
using System.IO;
using Devart.Common.Design;
using Devart.Common.Addin;
using System.ComponentModel.Design.Serialization;

using VSLangProj;

namespace Devart.Common.Vs
{
    internal abstract class ProviderPackageBase : Microsoft.VisualStudio.Shell.Package, IVsInstalledProduct
    {
        /// <summary>
        /// Cookie returned by AdviseBroadcastMessages; Dispose needs it to detach the listener.
        /// </summary>
        private uint broadcastCookie;
        private IVsShell vsShell;
        /// <summary>
        /// The build events object and its handler are kept in fields so both stay referenced as
        /// long as the package lives, keeping the OnBuildBegin subscription attached.
        /// </summary>
        private BuildEvents buildEvents;
        private _dispBuildEvents_OnBuildBeginEventHandler buildBeginHandler;

        #region Protected members

        /// <summary>
        /// GUID under which every command in Initialize is registered.
        /// </summary>
        protected abstract Guid GetPackageId();
        protected abstract string GetProductName();
        protected abstract string GetProductDescription();
        protected abstract string GetProductIdentifier();
        protected abstract AddinProvider GetController();
        protected abstract string GetComponentName();
        /// <summary>
        /// Returns the text written to the licenses file for the given assembly name; returning
        /// null skips that project.
        /// </summary>
        protected abstract string BuildLicenseContent(string assemblyName);

        /// <summary>
        /// Runs at every build start, whatever the scope and action. It handles each solution
        /// project that carries the SDEProjectExtender.DeploymentDevice property and references the
        /// component: it rewrites the component's .licenses file and, if that file is new to the
        /// project, adds it as an embedded resource.
        /// </summary>
        public void AddLicenseFilesOnBuild(vsBuildScope scope, vsBuildAction action)
        {
            foreach (Project project in GetController().Dte.Solution.Projects)
            {
                if (project.Globals == null)
                    continue;

                bool deploymentDevice = false;
                string fullPath = "";
                string assemblyName = "";

                // Automation collections are 1-based, hence the loops from 1 to Count. The device
                // flag depends only on the property being present, not on its value.
                for (int i = 1; i <= project.Properties.Count; i++)
                {
                    Property prop = project.Properties.Item(i);
                    if (prop.Name == "SDEProjectExtender.DeploymentDevice")
                    {
                        deploymentDevice = true;
                    }
                    if (prop.Name == "FullPath")
                    {
                        fullPath = (string) prop.Value;
                    }
                    if (prop.Name == "AssemblyName")
                    {
                        assemblyName = (string) prop.Value;
                    }
                }

                if (deploymentDevice)
                {
                    VSProject vsProject = (VSProject) project.Object;
                    bool foundReference = false;
                    string referenceName = GetComponentName();
                    // Projects with no reference whose name equals GetComponentName() are left
                    // untouched.
                    for (int i = 1; i <= vsProject.References.Count; i++)
                    {
                        if (vsProject.References.Item(i).Name == referenceName)
                        {
                            foundReference = true;
                            break;
                        }
                    }

                    if (!foundReference)
                        continue;

                    // Adds a trailing separator before the file name is appended, so a FullPath of
                    // Proj becomes Proj\. An empty FullPath stays empty, and the bare file name is
                    // then used as a relative path.
                    if (fullPath != "" && fullPath[fullPath.Length - 1] != '\\')
                        fullPath = fullPath + "\\";

                    bool lincenseFileFound = false;
                    string licensePath = null;
                    string licenseSearch = GetComponentName() + ".licenses";
                    // Only top-level project items are searched, and the first file name ending in
                    // the component's .licenses name wins.
                    for (int i = 1; i <= project.ProjectItems.Count; i++)
                    {
                        ProjectItem item = project.ProjectItems.Item(i);
                        for (int j = 1; j <= item.FileCount; j++)
                        {
                            string s = item.get_FileNames((short) j);
                            if (s.EndsWith(licenseSearch))
                            {
                                lincenseFileFound = true;
                                licensePath = s;
                                break;
                            }
                        }
                        if (lincenseFileFound)
                            break;
                    }
                    if (licensePath == null)
                    {
                        licensePath = fullPath + licenseSearch;
                    }

                    // make lisence file writable
                    FileAttributes fileAttributes = FileAttributes.Normal;
                    // The original attributes are remembered only for an existing file; a new file
                    // keeps Normal, and the finally block leaves it alone.
                    if (File.Exists(licensePath))
                    {
                        fileAttributes = File.GetAttributes(licensePath);
                        File.SetAttributes(licensePath, FileAttributes.Normal);
                    }
                    try
                    {
                        // save new licence content
                        string generatedLicense = BuildLicenseContent(assemblyName);
                        // A continue inside the try still runs the finally below, so attributes
                        // are restored even when no content is produced.
                        if (generatedLicense == null)
                            continue;
                        // File.Create truncates an existing file, so the old content is fully
                        // replaced.
                        FileStream fileStream = File.Create(licensePath);
                        if (fileStream == null)
                            continue;
                        try
                        {
                            // Encoding.Default decides the bytes written, so the file's byte
                            // layout follows the runtime's default encoding.
                            Byte[] buffer = Encoding.Default.GetBytes(generatedLicense);
                            fileStream.Write(buffer, 0, buffer.Length);
                        }
                        finally
                        {
                            fileStream.Close();
                        }
                    }
                    finally
                    {
                        if (fileAttributes != FileAttributes.Normal)
                        {
                            File.SetAttributes(licensePath, fileAttributes);
                        }
                    }

                    // A file that was already in the project keeps its build action; only a newly
                    // added file is switched to EmbeddedResource.
                    if (!lincenseFileFound)
                    {
                        ProjectItem licenseFile = project.ProjectItems.AddFromFile(licensePath);
                        for (int i = 1; i <= licenseFile.Properties.Count; i++)
                        {
                            Property prop = licenseFile.Properties.Item(i);
                            if (prop.Name == "BuildAction")
                            {
                                prop.Value = (int)prjBuildAction.prjBuildActionEmbeddedResource;
                                break;
                            }
                        }                    
                    }
                }
            }
        }

        protected override void Initialize()
        {
            base.Initialize();
            // The add-in and the design-time code reach the IDE through the automation object that
            // sited this package.
            DesignEnvironment.Dte = GetDteService();
            OleMenuCommandService menuService = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (menuService != null)
            {
                // Command 0x100 runs OnCreateLicense, which calls the controller's ShowHelp; its
                // visibility comes from the overridable IsCommandVisibleByDefault.
                MenuCommand command = new MenuCommand(new EventHandler(OnCreateLicense), new CommandID(GetPackageId(), 0x100));
                command.Visible = IsCommandVisibleByDefault();
                menuService.AddCommand(command);

                // Commands 0x200, 0x300, 0x500, 0x600, 0x800 and 0x900 are registered hidden with
                // empty handlers, so invoking them does nothing.
                command = new MenuCommand(new EventHandler(OnNoOpCommandA), new CommandID(GetPackageId(), 0x200));
                command.Visible = false;
                menuService.AddCommand(command);

                command = new MenuCommand(new EventHandler(OnNoOpCommandB), new CommandID(GetPackageId(), 0x300));
                command.Visible = false;
                menuService.AddCommand(command);

                command = new MenuCommand(new EventHandler(OnNoOpCommandC), new CommandID(GetPackageId(), 0x500));
                command.Visible = false;
                menuService.AddCommand(command);

                // The visibility of this command and of 0x1300, 0x1400 and 0x1500 follows the
                // controller's SupportsToolbox, IsDesignTimeOnly, HasCustomHelpPage and
                // HasRegisteredEdition in turn, read once here.
                command = new MenuCommand(new EventHandler(OnConfigure), new CommandID(GetPackageId(), 0x400));
                command.Visible = GetController().SupportsToolbox();
                menuService.AddCommand(command);

                command = new MenuCommand(new EventHandler(OnNoOpCommandD), new CommandID(GetPackageId(), 0x1300));
                command.Visible = GetController().IsDesignTimeOnly();
                menuService.AddCommand(command);

                command = new MenuCommand(new EventHandler(OnNoOpCommandE), new CommandID(GetPackageId(), 0x600));
                command.Visible = false;
                menuService.AddCommand(command);

                // Commands 0x1200, 0x700, 0x1000 and 0x1100 never set Visible and keep
                // MenuCommand's default.
                command = new MenuCommand(new EventHandler(OnInstall), new CommandID(GetPackageId(), 0x1200));
                menuService.AddCommand(command);

                command = new MenuCommand(new EventHandler(OnRemoveLicense), new CommandID(GetPackageId(), 0x700));
                menuService.AddCommand(command);

                command = new MenuCommand(new EventHandler(OnNoOpCommandF), new CommandID(GetPackageId(), 0x800));
                command.Visible = false;
                menuService.AddCommand(command);

                command = new MenuCommand(new EventHandler(OnNoOpCommandG), new CommandID(GetPackageId(), 0x900));
                command.Visible = false;
                menuService.AddCommand(command);

                command = new MenuCommand(new EventHandler(OnRegister), new CommandID(GetPackageId(), 0x1000));
                menuService.AddCommand(command);

                command = new MenuCommand(new EventHandler(OnUpdate), new CommandID(GetPackageId(), 0x1100));
                menuService.AddCommand(command);

                command = new MenuCommand(new EventHandler(OnRestore), new CommandID(GetPackageId(), 0x1400));
                command.Visible = GetController().HasCustomHelpPage();
                menuService.AddCommand(command);

                command = new MenuCommand(new EventHandler(OnCheckUpdates), new CommandID(GetPackageId(), 0x1500));
                command.Visible = GetController().HasRegisteredEdition();
                menuService.AddCommand(command);
            }

            // Without the shell service no listener is attached, so SubscribeBuildEvents is never
            // called and build events are never hooked.
            vsShell = GetService(typeof(IVsShell)) as IVsShell;
            if (vsShell != null)
            {
                vsShell.AdviseBroadcastMessages(new BroadcastListener(this), out broadcastCookie);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (vsShell != null)
            {
                // Clearing vsShell after unadvising makes a second Dispose skip the call.
                vsShell.UnadviseBroadcastMessages(broadcastCookie);
                vsShell = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called once by BroadcastListener. The controller is initialized with the UI service and
        /// marked loaded before the build handler is attached, so AddLicenseFilesOnBuild only runs
        /// after that setup.
        /// </summary>
        internal void SubscribeBuildEvents()
        {
            IUIService uiService = (IUIService) GetService(typeof(IUIService));
            GetController().Initialize(uiService);
            GetController().MarkFirstLoadComplete();
            buildEvents = GetController().Dte.Events.BuildEvents;
            buildBeginHandler = new _dispBuildEvents_OnBuildBeginEventHandler(AddLicenseFilesOnBuild);
            buildEvents.OnBuildBegin += buildBeginHandler;
        }

        /// <summary>
        /// For the IVsInstalledProduct callbacks, 101 is reported as both the splash bitmap ID and
        /// the about-box icon ID. The name, details and ID come from the abstract product members.
        /// </summary>
        public int IdBmpSplash(out uint pIdBmp)
        {
            pIdBmp = 101;
            return VSConstants.S_OK;
        }

        public int IdIcoLogoForAboutbox(out uint pIdIco)
        {
            pIdIco = 101;
            return VSConstants.S_OK;
        }

        public int OfficialName(out string pbstrName)
        {
            pbstrName = GetProductName();
            return VSConstants.S_OK;
        }

        public int ProductDetails(out string pbstrProductDetails)
        {
            pbstrProductDetails = GetProductDescription();
            return VSConstants.S_OK;
        }

        public int ProductID(out string pbstrPID)
        {
            pbstrPID = GetProductIdentifier();
            return VSConstants.S_OK;
        }

        /// <summary>
        /// The handlers from here down are bound to command IDs in Initialize; each non-empty one
        /// makes a single call on the controller from GetController.
        /// </summary>
        protected void OnCreateLicense(object sender, EventArgs e)
        {
            GetController().ShowHelp();
        }

        protected void OnNoOpCommandA(object sender, EventArgs e)
        {
        }

        protected void OnNoOpCommandB(object sender, EventArgs e)
        {
        }

        protected void OnNoOpCommandC(object sender, EventArgs e)
        {
        }

        protected void OnConfigure(object sender, EventArgs e)
        {
            GetController().RunWizard();
        }

        protected void OnNoOpCommandD(object sender, EventArgs e)
        {
        }

        protected void OnNoOpCommandE(object sender, EventArgs e)
        {
        }

        protected void OnInstall(object sender, EventArgs e)
        {
            GetController().ActivateLicense();
        }

        protected void OnRemoveLicense(object sender, EventArgs e)
        {
            GetController().OpenHomePage();
        }

        protected void OnNoOpCommandF(object sender, EventArgs e)
        {
        }

        protected void OnNoOpCommandG(object sender, EventArgs e)
        {
        }

        protected void OnRegister(object sender, EventArgs e)
        {
            GetController().OpenFeedbackPage();
        }

        protected void OnUpdate(object sender, EventArgs e)
        {
            GetController().ShowAboutDialog();
        }

        protected void OnRestore(object sender, EventArgs e)
        {
            GetController().OpenProductPage();
        }

        protected void OnCheckUpdates(object sender, EventArgs e)
        {
            GetController().OpenPurchasePage();
        }

        /// <summary>
        /// Overridable visibility for command 0x100; the base returns true.
        /// </summary>
        protected virtual bool IsCommandVisibleByDefault()
        {
            bool visible = true;
            return visible;
        }

        /// <summary>
        /// Returns null when no DTE service is registered, since a null reference cast to an
        /// interface succeeds.
        /// </summary>
        protected _DTE GetDteService()
        {
            return (_DTE) GetService(typeof(DTE));
        }
        #endregion
    }

    /// <summary>
    /// Receives shell broadcast messages and starts the package's one-time build-event subscription
    /// on the first WM_ACTIVATEAPP that arrives while the DTE service is available.
    /// </summary>
    internal class BroadcastListener : Microsoft.VisualStudio.Shell.Interop.IVsBroadcastMessageEvents
    {
        private const int WM_ACTIVATEAPP = 0x001C; // Windows Message for app activated

        private ProviderPackageBase package;
        private bool activated; // true once the first application activation has been handled
        /// <summary>
        /// Lock object guarding the check-and-set of activated.
        /// </summary>
        private object syncObj = new object();

        public BroadcastListener(ProviderPackageBase package)
        {
            this.package = package;
        }

        public int OnBroadcastMessage(UInt32 msg, IntPtr wParam, IntPtr lParam)
        {
            // The unlocked test of activated is a quick exit for later messages; it is repeated
            // inside the lock so only one thread calls SubscribeBuildEvents. If DTE is not yet
            // available the flag stays false, and the next activation message tries again.
            if (!activated && msg == WM_ACTIVATEAPP && package != null)
            {
                EnvDTE.DTE dte = ((System.IServiceProvider) package).GetService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
                if (dte != null)
                {
                    lock (syncObj)
                        // Protect 'if' statement from execution by 2 threads at the same time. 
                    {
                        if (!activated)
                        {
                            activated = true;
                            package.SubscribeBuildEvents();
                        }
                    }
                }
            }
            // Every message gets S_OK, whether or not it was acted on.
            return VSConstants.S_OK;
        }
    }
}
