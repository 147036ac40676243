/*
 * Installer picked up by the .NET install tooling because of RunInstaller(true). It registers the
 * "autostartservices" backup service to run as LocalSystem and start automatically. Its service
 * name matches the one AutoStartService sets.
 */
using System.Collections.Generic;
using System.Configuration.Install;
using System.ServiceProcess;
using System.ComponentModel;

namespace autostartService
{
    /// <summary>
    /// RunInstaller(true) is what makes the install tooling create and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {

        public ServiceInstaller install_service;
        public ServiceProcessInstaller service_process_install;
        private System.ComponentModel.IContainer components = null;
        public ProjectInstaller()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The process installer and the service installer are both added to Installers. The first
        /// sets the LocalSystem account; the second sets the name, display text and automatic
        /// start.
        /// </summary>
        private void InitializeComponent()
        {
            this.service_process_install = new ServiceProcessInstaller();
            this.install_service = new ServiceInstaller();
            this.service_process_install.Account = ServiceAccount.LocalSystem;
            this.service_process_install.Password = null;
            this.service_process_install.Username = null;
            this.install_service.Description = "定时备份";
            this.install_service.DisplayName = "定时备份";
            this.install_service.ServiceName = "autostartservices";
            this.install_service.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            this.Installers.AddRange(new Installer[] { this.service_process_install, this.install_service });
        }
    }
}
