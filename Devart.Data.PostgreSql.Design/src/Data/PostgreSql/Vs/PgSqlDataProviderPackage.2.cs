/*
 * Registers a Visual Studio package for a PostgreSQL data provider and fills in the
 * provider-specific values its base class reads through overridden properties and methods.
 * Connection strings go through the connection form's preprocessing step. The add-in helper is
 * created on first access. The provider ID is derived from the installer's build version string.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Devart.Common.Vs;
using Devart.Common.Addin;
using Devart.Common;
using Microsoft.VisualStudio.Shell;

namespace Devart.Data.PostgreSql.Vs
{
	[ProvideLoadKey("Standard", "3.20", "dotConnect Mobile for PostgreSQL", "Devart Software Development", 1006)]
	[PackageRegistration(UseManagedResourcesOnly = true)]
	[Guid("181FCF98-A22E-4f1c-B21B-FF1317E3C10D")]
	[ProvideMenuResource(1000, 1)]
	[DefaultRegistryRoot("Microsoft\\VisualStudio\\9.0")]
	[ComVisible(true)]
	internal class PgSqlDataProviderPackage : DataProviderPackage
	{
		public PgSqlDataProviderPackage()
			: base()
		{
		}

		protected override void Initialize()
		{
			base.Initialize();
		}

		protected override string ProviderAssemblyName { get { return "Devart.Data.PostgreSql"; } }
		protected override string GetConnectionString(string activeConnectionString)
		{
			string ConnectionString = "", ProviderName = "";
			// The preprocessing also yields a provider name, but only the rewritten connection
			// string is returned.
			ConnectionPropertiesForm.PreProcessConnectionString(activeConnectionString, ProvidersInformation.ConnectionFactory, out ConnectionString, out ProviderName);
			return ConnectionString;
		}

		protected override AddinHelper AddinHelper
		{
			// Created once on first read and kept in m_AddinHelper, so later reads return the same
			// instance.
			get { return m_AddinHelper ?? (m_AddinHelper = new Addin.PgSqlAddinHelper()); }
		}

		protected override string ProviderName
		{
			get
			{
				return "Devart dotConnect Mobile for PostgreSQL";
			}
		}

		protected override string ProviderDetails
		{
			get
			{
				return "Devart dotConnect Mobile for PostgreSQL" + Environment.NewLine +
					"Copyright 2002 - 2021 Devart. All rights reserved." + Environment.NewLine +
					"Web: www.devart.example/dotconnect/postgresql" + Environment.NewLine +
					"Support: support@fenravia.example";
			}
		}

		protected override string ProviderID
		{
			get
			{
				string version = Devart.Data.PostgreSql.Vs.Installer.CommandLineInstaller.spBuildVersion;
				return version.Substring(0, version.LastIndexOf('.'));
			}
		}

		protected override Guid GuidVsPackageCmdSet
		{
			get { return Devart.Data.PostgreSql.Vs.Guids.guidVsPackageCmdSet; }
		}
	}
}
