// Console host of the Android stand-in: starts the app as a launcher does, then reads commands from standard input,
// one a line (piped from a script or typed), and drives the app through Android.Host.
using System;
using System.IO;
using System.Reflection;
using Android.Host;
using Android.Views;

namespace AndroidHost
{
    static class Program
    {
        const string Usage = "usage: AndroidHost --data DIR [--app ASSEMBLY] [--no-nfc] [--no-bt] [--bt NAME=ADDRESS]... [--alien] [--jack] [--offline]";

        static int Main(string[] args)
        {
            string data = null, app = null;
            for (int i = 0; i < args.Length; i++)
                switch (args[i])
                {
                    case "--data": data = args[++i]; break;
                    case "--app": app = args[++i]; break;
                    case "--no-nfc": Devices.HasNfc = false; break;
                    case "--no-bt": Devices.HasBluetooth = false; break;
                    case "--alien": Devices.HasAlienReader = true; break;
                    case "--jack": Devices.HasJackReader = true; break;
                    case "--offline": Devices.Offline = true; break;
                    case "--bt":
                        string[] d = args[++i].Split('=');
                        Devices.Paired.Add(new System.Collections.Generic.KeyValuePair<string, string>(d[0], d.Length > 1 ? d[1] : "00:00:00:00:00:01"));
                        break;
                    default: Console.Error.WriteLine(Usage); return 2;
                }
            if (data == null)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            try
            {
                Launcher.Start(app != null ? Assembly.LoadFrom(Path.GetFullPath(app)) : Assembly.Load("PribeVio"), data);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("error: the app does not start: " + ex.Message);
                return 1;
            }
            bool piped = Console.IsInputRedirected;
            while (true)
            {
                if (!piped)
                    Console.Write("> ");
                string line = Console.ReadLine();
                if (line == null || line.Trim() == "quit")
                {
                    Environment.Exit(0);
                }
                line = line.Trim();
                if (line.Length == 0 || line[0] == '#')
                    continue;
                if (piped)
                    Console.WriteLine("> " + line);
                string error;
                try
                {
                    error = Run(line);
                }
                catch (Exception ex)
                {
                    error = "crash: " + ex;
                }
                if (error != null)
                    Console.WriteLine("error: " + error);
            }
        }

        static string Run(string line)
        {
            int sp = line.IndexOf(' ');
            string cmd = sp < 0 ? line : line.Substring(0, sp);
            string rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            string first = rest.Split(' ')[0];
            string tail = rest.Length > first.Length ? rest.Substring(first.Length + 1) : "";
            int last = rest.LastIndexOf(' ');
            int pos;
            switch (cmd)
            {
                case "screen": Console.Write(Ui.Screen()); return null;
                case "type": return Ui.Type(first, tail);
                case "click": return Ui.Click(rest);
                case "touch": return Ui.Touch(first, tail);
                case "item":
                case "longitem":
                    if (last < 0 || !int.TryParse(rest.Substring(last + 1), out pos))
                        return cmd + " ID POS";
                    return Ui.Item(rest.Substring(0, last), pos, cmd == "longitem");
                case "menu": return Ui.Menu(rest);
                case "dialog": return Ui.Dialog(rest);
                case "back": return Ui.Back();
                case "key":
                    Keycode k;
                    if (!Enum.TryParse(rest, true, out k))
                        return "no key " + rest;
                    Launcher.Key(k);
                    return null;
                case "nfc": return Devices.Nfc(rest);
                case "epc": return Devices.Epc(rest);
                case "barcode": return Devices.Barcode(rest);
                case "bt": return Devices.Bluetooth(rest);
                case "photo": return Devices.Photo(rest);
                case "gps": return Devices.Gps(rest);
                case "wait":
                    int seconds;
                    if (rest.Length == 0 || int.TryParse(rest, out seconds))
                        return Ui.Wait(rest.Length == 0 ? 30 : int.Parse(rest)) ? null : "still busy";
                    return Ui.WaitFor(rest, 30) ? null : "not on screen after 30 s: " + rest;
            }
            return "unknown command " + cmd + " (screen, type, click, touch, item, longitem, menu, dialog, back, key, nfc, epc, barcode, bt, photo, gps, wait, quit)";
        }
    }
}
