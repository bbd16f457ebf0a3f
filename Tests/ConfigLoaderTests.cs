/*
 * Tests that configLoader reads its paths and proxy from subkeys under HKLM SOFTWARE\OBMETECWEB,
 * writes RunUpdate back there, and reads further values from a mapped config file.
 * ToolsTests.InDomain runs Check in a separate domain given this assembly's config file. Checks
 * first writes the registry values, then builds the loader and asserts on them. Only then does it
 * swap in the mapped configuration for the config-backed properties.
 */
using System;
using System.Configuration;
using it.Obmetec.tools.util.common;
using it.Obmetec.tools.util.log;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
	public class ConfigLoaderTests
	{
		/// <summary>
		/// Creates the subkey if it is missing, or opens it, and stores value as a string; the
		/// using block closes the key.
		/// </summary>
		static void Key(string project, string name, string value)
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\OBMETECWEB\" + project))
				key.SetValue(name, value);
		}

		// Mono's System.Web takes over the process's configuration once it is loaded: a domain of its own.
		[Fact]
		public void ReadsRegistryKeysAndTheProgramsConfig()
		{
			ToolsTests.InDomain(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Check, null);
		}

		static void Check()
		{
			// Rethrows with the whole exception text, stack included, as the message of a plain
			// Exception.
			try { Checks(); }
			catch (Exception e) { throw new Exception(e.ToString()); }
		}

		static void Checks()
		{
			LogManager.Init();
			Key("Obmetecweb2Path", "rootPath", "/");
			Key("Obmetecweb2Path", "Path", "/srv/obmetec");
			Key("AggiornamentoOnLine", "BackupPath", "/srv/backup");
			Key("AggiornamentoOnLine", "RunUpdate", "N");
			Key("Install", "PROXY", "proxy.example:8080");
			Key("ObmetecwebMobile", "Version", "");

			configLoader loader = new configLoader();
			Assert.Equal("/", loader.rootPath);
			Assert.Equal("/srv/obmetec", loader.AppPath);
			Assert.Equal("/srv/backup", loader.BackupDir);
			Assert.Equal("proxy.example:8080", loader.ProxyURI);
			Assert.Equal("", loader.mobilePath);
			Assert.Equal("1", loader.idWebSite);
			loader.RunUpdate = "S";
			Assert.Equal("S", Registry.LocalMachine.OpenSubKey(@"SOFTWARE\OBMETECWEB\AggiornamentoOnLine").GetValue("RunUpdate"));
			Assert.Equal("S", loader.RunUpdate);
			// After the subkey is deleted, setting RunUpdate must still read back, so the setter
			// works with the key absent.
			Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\OBMETECWEB\AggiornamentoOnLine");
			loader.RunUpdate = "N";
			Assert.Equal("N", loader.RunUpdate);

			// Outside a web host Mono opens the running program's config, here the test host's: point
			// the loader at this assembly's own.
			ExeConfigurationFileMap map = new ExeConfigurationFileMap();
			map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
			loader.Config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
			Assert.Equal("00-11-22-33-44-55", loader.IpCodiceClienteWebFarm);
			Assert.Equal("/srv/immagini", loader.ASPImagePath);
			// Without its connection string no built-in account is used.
			Assert.Null(loader.ObmetecConnString);
			Assert.Equal("1.0.0.0", loader.GetAssemblyVersion(typeof(configLoader).Assembly.Location));
			// A path with no file behind it gives an empty string, not an exception.
			Assert.Equal("", loader.GetAssemblyVersion("/nessuno/file.dll"));
		}
	}
}
