// Utility is both Zallenix.Core.Utility and Zallenix.WinformsControls.Utility; MainForm's
// Utility.DisposeControl is the controls library's.
global using Utility = Zallenix.WinformsControls.Utility;
