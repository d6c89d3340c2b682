using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

namespace FullScrCalc.Tests
{
	/// <summary>
	/// Each test runs on an empty registry of this run's own and closes the forms it opened.
	/// </summary>
	public abstract class TestHost : IDisposable
	{
		static TestHost()
		{
			// Mono keeps HKCU under $HOME/.mono/registry and HKLM/HKCR under MONO_REGISTRY_PATH;
			// both are read once, so they are pointed at a new folder before the first use.
			string dir = Path.Combine( Path.GetTempPath(), "FullScrCalc.Tests." + Guid.NewGuid().ToString( "N" ) );
			Type store = typeof(Registry).Assembly.GetType( "Microsoft.Win32.KeyHandler" );
			store.GetField( "user_store", BindingFlags.NonPublic | BindingFlags.Static ).SetValue( null, Path.Combine( dir, "user" ) );
			store.GetField( "machine_store", BindingFlags.NonPublic | BindingFlags.Static ).SetValue( null, Path.Combine( dir, "machine" ) );
		}

		readonly List<Form> forms = new List<Form>();

		protected TestHost()
		{
			Registry.CurrentUser.DeleteSubKeyTree( "Software", false );
			Registry.LocalMachine.DeleteSubKeyTree( "Software", false );
			foreach( string name in Registry.ClassesRoot.GetSubKeyNames() ) Registry.ClassesRoot.DeleteSubKeyTree( name );
		}

		public void Dispose()
		{
			foreach( Form f in forms )
			{
				// The forms' timers belong to no container, so they are stopped here.
				foreach( FieldInfo fi in f.GetType().GetFields( BindingFlags.NonPublic | BindingFlags.Instance ) )
				{
					if( fi.FieldType == typeof(Timer) ) ( (Timer) fi.GetValue( f ) ).Enabled = false;
				}
				f.Dispose();
			}
		}

		protected T Keep<T>( T form ) where T : Form
		{
			forms.Add( form );
			return form;
		}

		/// <summary>The main window behind the licence check, shown.</summary>
		protected MainWndPort OpenWindow()
		{
			MainWndPort w = Keep( Behind.Open() );
			w.Show();
			Application.DoEvents();
			return w;
		}

		/// <summary>Presses the window's buttons by the captions they carry now.</summary>
		protected static void Press( MainWndPort w, string keys )
		{
			foreach( char c in keys )
			{
				foreach( Button b in (ArrayList) Get( w, "arPanelLayout" ) )
				{
					if( (string) b.Tag == c.ToString() ) b.PerformClick();
				}
			}
		}

		protected static void Menu( Form f, string item )
		{
			Ctl<MenuItem>( f, item ).PerformClick();
		}

		protected static Label Panel( MainWndPort w )
		{
			return Ctl<Label>( w, "labDisplayPanel" );
		}

		/// <summary>Writes a value where the settings dialog keeps its settings.</summary>
		protected static void Store( string name, object value )
		{
			using( RegistryKey key = OptionWnd.GetRegistrySettingKey( true ) ) key.SetValue( name, value );
		}

		protected static object Get( object o, string name ) { return Behind.Get( o, name ); }
		protected static object Call( object o, string name, params object[] args ) { return Behind.Call( o, name, args ); }
		protected static T Ctl<T>( object o, string name ) { return (T) Behind.Get( o, name ); }
	}
}
