/*
 * Registers the Windows service through the .NET installer tooling, running it under LocalSystem
 * with automatic start.
 */
using System.Collections.Generic;
using System.Configuration.Install;
using System.ServiceProcess;
using System.ComponentModel;

namespace ImageCloudService
{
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
        /// Both installers are added together, so installing this assembly registers the process
        /// account and the service in one step.
        /// </summary>
        private void InitializeComponent()
        {
            this.service_process_install = new ServiceProcessInstaller();
            this.install_service = new ServiceInstaller();
            this.service_process_install.Account = ServiceAccount.LocalSystem;
            this.service_process_install.Password = null;
            this.service_process_install.Username = null;
            this.install_service.Description = "图片云加速";
            this.install_service.DisplayName = "图片云加速";
            this.install_service.ServiceName = "PriletoImageService";
            this.install_service.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            this.Installers.AddRange(new Installer[] { this.service_process_install, this.install_service });
        }
    }
}
