/*
 * Test helper that builds a usable MainWndPort without running its Load handler. Open unhooks that
 * handler and then replays, by reflection and in the same order, the setup the handler runs before
 * the licence check. Every setting comes from OptionWnd's static getters as they stand when Open
 * runs.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace FullScrCalc.Tests
{
	/// <summary>
	/// Opens the main window behind the licence check: what MainWndPort_Load does before the
	/// check, through the window's own methods, without the check and its modal dialog.
	/// </summary>
	public static class Behind
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public static MainWndPort Open()
		{
			MainWndPort w = new MainWndPort();
			// The delegate is bound to w, and delegates with the same target and method compare
			// equal, so -= detaches the Load handler and showing the form will not run it.
			w.Load -= (EventHandler) Delegate.CreateDelegate( typeof(EventHandler), w, "MainWndPort_Load" );

			// The fifteen buttons go into arPanelLayout in this fixed order before any layout call
			// below runs.
			ArrayList layout = (ArrayList) Get( w, "arPanelLayout" );
			foreach( string name in "btnDot btnPlus btnMinus btn1 btn2 btn3 btn4 btn5 btn6 btn7 btn8 btn9 btn0 btnMulti btnDevide".Split( ' ' ) )
			{
				layout.Add( Get( w, name ) );
			}
			// SoftMenu is captured before FullScreenMode runs, so it holds the menu the form was
			// built with.
			Set( w, "SoftMenu", w.Menu );
			if( OptionWnd.GetFullScreenModeSetting() ) Call( w, "FullScreenMode", true );
			Call( w, "LoadBottonLayout" );
			Call( w, "SetButtonLayoutStyle", Get( w, "ButtonLayoutStyle" ) );
			bool blank = OptionWnd.GetInsertBlankLineInMenuSetting();
			Set( w, "bInsertBlankLine", blank );
			w.ContextMenu = (ContextMenu) Get( w, blank ? "ctxtMenuPanel_WB" : "ctxtMenuPanel" );
			// A null Menu means full-screen mode, which keeps no menu; otherwise the plain or
			// blank-line variant replaces it.
			if( w.Menu != null ) w.Menu = (MainMenu) Get( w, blank ? "mainMenuPort_WB" : "mainMenuPort" );

			object calc = Get( w, "calcLogic" );
			Call( calc, "SetFigure", OptionWnd.GetPanelFigure() );
			Call( calc, "Set3Kamma", 0 != OptionWnd.GetPanel3Kamma() );
			Call( calc, "SetDisplayMode", OptionWnd.GetDisplayMode() );
			int mode, height;
			OptionWnd.LoadPanelSettings( out mode, out height );
			Set( w, "PanelHeightMode", mode );
			Set( w, "PanelFixedHeihgt", height );
			Call( w, "LoadColorSettings" );
			Call( w, "LoadFontSettings" );
			Call( w, "LoadActionHandlerSettings" );
			Call( calc, "SetSepndingTaxRate", OptionWnd.GetSpendingTaxRate() );
			Call( w, "MainWndPort_Resize_Sub", true );
			return w;
		}

		public static object Get( object o, string name )
		{
			// Walks up the base types because GetField does not return private fields declared on
			// a base class. If no level has the field, it throws MissingFieldException naming the
			// runtime type.
			for( Type t = o.GetType(); t != null; t = t.BaseType )
			{
				FieldInfo f = t.GetField( name, Any );
				if( f != null ) return f.GetValue( o );
			}
			throw new MissingFieldException( o.GetType().Name, name );
		}

		public static void Set( object o, string name, object value )
		{
			o.GetType().GetField( name, Any ).SetValue( o, value );
		}

		public static object Call( object o, string name, params object[] args )
		{
			// Invoke passes args in order and returns the method's result, or null for a void
			// method.
			return o.GetType().GetMethod( name, Any ).Invoke( o, args );
		}
	}
}
