using System;

using System.Windows.Forms;

using System.Runtime.InteropServices;

namespace IxveMex.eADMIT.Common
{
#region Folder Browser structures

#region BROWSEINFO
/// <summary>
/// Mirrors the shell BROWSEINFO layout; fields must keep this order, since a struct's default
/// layout is sequential.
/// </summary>
internal struct BrowseInfo
{
	public IntPtr hwndOwner; 
	public IntPtr pidlRoot; 
	[MarshalAs(UnmanagedType.LPTStr)] public string displayname; 
	[MarshalAs(UnmanagedType.LPTStr)] public string title; 
	public int flags; 
	/// <summary>
	/// The delegate must stay referenced for as long as the native dialog can call it, or the
	/// garbage collector may collect it.
	/// </summary>
	[MarshalAs(UnmanagedType.FunctionPtr)] public BrowseCallBackProc callback; 
	public IntPtr lparam; 
	public int image; 
} 
#endregion

internal delegate int BrowseCallBackProc(IntPtr hwnd,int msg,IntPtr lp,IntPtr wp);

#region BrowseFlags enumeration
/// <summary>
/// Values are the shell BIF_ bits; combine them with |.
/// </summary>
[Flags]
public enum BrowseFlags
{
	/// <summary>
	/// Return only filesystem directories
	/// </summary>
	ReturnOnlyFSDirs		= 0x0001,  // For finding a folder to start document searching
	/// <summary>
	/// Do not go below domain level
	/// </summary>
	DontGoBelowDomain		= 0x0002,  // For starting the Find Computer
	/// <summary>
	/// Includes a status area in the dialog box
	/// </summary>
	ShowStatusText			= 0x0004,
	/// <summary>
	/// Return ancestors of FS organizations
	/// </summary>
	ReturnFSancestors		= 0x0008,
	/// <summary>
	/// Add an editbox for entering a name
	/// </summary>
	EditBox					= 0x0010,
	/// <summary>
	/// When the user types an invalid name and presses OK, returns an error.
	/// (Requires editbox)
	/// </summary>
	Validate				= 0x0020,
	/// <summary>
	/// Use the newer Win2k dialog.
	/// </summary>
	NewDialogStyle			= 0x0040,
	/// <summary>
	/// Include URLs in the display
	/// </summary>
	BrowseIncludeURLs		= 0x0080,
	/// <summary>
	/// Use simple usage hint text
	/// </summary>
	AddUsageHint			= 0x0100,
	/// <summary>
	/// Do not include a New Folder button
	/// </summary>
	NoNewFolderButton		= 0x0200,
	/// <summary>
	/// Browse for computers
	/// </summary>
	BrowseForComputer		= 0x1000,
	/// <summary>
	/// Browse for printers
	/// </summary>
	BrowseForPrinter		= 0x2000,
	/// <summary>
	/// Browse for everything
	/// </summary>
	IncludeFiles			= 0x4000,
	/// <summary>
	/// Sharable resources displayed instead of my computer (requires <see cref="BrowseFlags.BrowseForComputer"/>, <see cref="BrowseFlags.BrowseForPrinter"/> or <see cref="BrowseFlags.IncludeFiles"/>)
	/// </summary>
	ShowShareable			= 0x8000,
};

#endregion

#region IMalloc interface
/// <summary>
/// Methods must stay in vtable order. PreserveSig returns raw values instead of turning HRESULTs
/// into exceptions.
/// </summary>
[
ComImportAttribute()
,GuidAttribute ("00000002-0000-0000-C000-000000000046")
,InterfaceTypeAttribute (ComInterfaceType.InterfaceIsIUnknown)
]
internal interface IMalloc
{
	[PreserveSig] IntPtr Alloc (IntPtr cb);
	[PreserveSig] IntPtr Realloc (IntPtr pv, IntPtr cb);
	[PreserveSig] void Free (IntPtr pv);
	[PreserveSig] IntPtr GetSize (IntPtr pv);
	[PreserveSig] int DidAlloc (IntPtr pv);
	[PreserveSig] void HeapMinimize ();
}
#endregion

#endregion

/// <summary>
/// IResizable interface flags the form as being resizable
/// </summary>
internal interface IResizable
{
	bool Resizable{get; set;}
}

#region COORD type declaration

/// <summary>
/// Matches the Win32 COORD: two 16-bit values, 4 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct Coord
{
	public short X;
	public short Y;
}

#endregion

#region ConsoleFlashMode enumerator
/// <summary>
/// ConsoleFlashMode enumerator
/// </summary>
public enum ConsoleFlashMode
{
	NoFlashing			= 0x0,
	FlashOnce			= 0x1,
	FlashUntilResponse	= 0x2
}
#endregion

#region ConsoleColor enumerator
/// <summary>
/// The low nibble holds foreground bits (blue 1, green 2, red 4, intensity 8), and the next nibble
/// holds the same bits for the background. For example, Yellow | Intensified | BlueBG = 0x06 | 0x08
/// | 0x10 = 0x1E.
/// </summary>
[Flags]
public enum ConsoleColor : short
{
	/// <summary>
	/// Black and BlackBG are both 0, so they add nothing when combined.
	/// </summary>
	Black		= 0x0,
	Blue		= 0x1,
	Green		= 0x2,
	Cyan		= 0x3,
	Red			= 0x4,
	Violet		= 0x5,
	Yellow		= 0x6,
	White		= 0x7,
	Intensified = 0x8,
	
	Normal		= White,

	BlackBG			= 0x00,
	BlueBG			= 0x10,
	GreenBG			= 0x20,
	CyanBG			= 0x30,
	RedBG			= 0x40,
	VioletBG		= 0x50,
	YellowBG		= 0x60,
	WhiteBG			= 0x70,
	IntensifiedBG	= 0x80,

	Underline		= 0x4000,
	/// <summary>
	/// 0x8000 exceeds short.MaxValue (32767), so unchecked is needed; the stored value is -32768.
	/// </summary>
	ReverseVideo	= unchecked((short)0x8000),
}
#endregion

#region Delegate event arguments
/// <summary>
/// Summary description for FolderSelChangedEventArgs.
/// </summary>
public class FolderSelChangedEventArgs : EventArgs
{
}

/// <summary>
/// Summary description for IUnknownObtainedEventArgs.
/// </summary>
public class IUnknownObtainedEventArgs : EventArgs
{
}

/// <summary>
/// Summary description for ValidateFailedEventArgs.
/// </summary>
public class ValidateFailedEventArgs : EventArgs
{
}
#endregion

#region Delegate declarations
public delegate void FolderSelChangedEventHandler(object sender, FolderSelChangedEventArgs e);

public delegate void DataGridSelectionChangingEventHandler(object sender, DataGridSelectionChangingEventArgs e);
	
public delegate void IUnknownObtainedEventHandler(object sender, IUnknownObtainedEventArgs args);

public delegate void ValidateFailedEventHandler(object sender, ValidateFailedEventArgs args);
#endregion
}
