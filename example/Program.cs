// Does the host program's part: loads the plug-in, creates its IProfileDevice and shows its views and overlay.
using System;
using System.Reflection;
using Saitek;
using Saitek.Helpers;
using Saitek.Interfaces;

class Program
{
	static void Main(string[] args)
	{
		string skinID = args.Length > 0 ? args[0] : null;
		// Picks the first exported type implementing IProfileDevice; if there is none,
		// CreateInstance throws on the null type.
		Type DeviceType = Array.Find(Assembly.Load("ThrottleQuadrant").GetExportedTypes(), type => typeof(IProfileDevice).IsAssignableFrom(type));
		IProfileDevice Device = (IProfileDevice)Activator.CreateInstance(DeviceType);
		foreach (ProfileView View in Device.Views(skinID))
		{
			// The foreach casts each view to ProfileView, so any other IProfileView type throws
			// here.
			Console.WriteLine("{0}: back colour {1}, icon {2}", View.ViewDll, View.BackColor, View.Icon == null ? "none" : View.Icon.Size.ToString());
		}
		// This cast throws unless the device also derives from ControllerBase.
		ControllerBase Controller = (ControllerBase)Device;
		Console.WriteLine("name: " + Controller.GetName(skinID));
		// With no argument, null is passed as the skin ID to every call here.
		Console.WriteLine("images: {0} {1}", Controller.GetImage1(skinID).Size, Controller.GetImage2(skinID).Size);
	}
}
