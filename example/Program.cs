// The example host: it does the CAD program's part and no more. It opens a drawing from a text
// file, makes it the active document, then runs the plug-in's commands named on standard input,
// printing what the editor writes and any exception, as the CAD program would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Microsoft.Win32;

static class Program
{
    static void Main(string[] args)
    {
        Application.DocumentManager.MdiActiveDocument = new Document(Open(args[0]));
        // The CAD program's own registry key, under which plug-ins register to be loaded.
        Registry.CurrentUser.CreateSubKey(HostApplicationServices.Current.RegistryProductRootKey).Close();

        Dictionary<string, MethodInfo> commands = typeof(VeryTable.ExcelConvertor).Assembly.GetTypes()
            .SelectMany(t => t.GetMethods())
            .Where(m => m.GetCustomAttribute<CommandMethodAttribute>() != null)
            .ToDictionary(m => m.GetCustomAttribute<CommandMethodAttribute>().GlobalName, StringComparer.OrdinalIgnoreCase);
        // One instance of each command class for the document.
        var instances = new Dictionary<Type, object>();

        string name;
        while ((name = Console.ReadLine()) != null)
        {
            name = name.Trim();
            if (name.Length == 0) continue;
            Console.WriteLine("Command: " + name);
            if (!commands.TryGetValue(name, out MethodInfo method))
            {
                Console.WriteLine("Unknown command.");
                continue;
            }
            try
            {
                if (!instances.TryGetValue(method.DeclaringType, out object target))
                    instances[method.DeclaringType] = target = Activator.CreateInstance(method.DeclaringType);
                method.Invoke(target, null);
            }
            catch (System.Exception e)
            {
                for (System.Exception inner = e is TargetInvocationException ? e.InnerException : e; inner != null; inner = inner.InnerException)
                    Console.WriteLine(inner.GetType().FullName + ": " + inner.Message);
            }
            Console.WriteLine();
        }
    }

    /// <summary>
    /// One entity a line: LINE x1 y1 x2 y2, PLINE OPEN|CLOSED x1 y1 x2 y2 ..., TEXT x y height
    /// text, MTEXT x y height text.
    /// </summary>
    static Database Open(string path)
    {
        var db = new Database { Filename = Path.GetFullPath(path) };
        foreach (string line in File.ReadAllLines(path))
        {
            string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (f.Length == 0) continue;
            switch (f[0].ToUpperInvariant())
            {
                case "LINE":
                    db.Add(new Line(Point(f[1], f[2]), Point(f[3], f[4])));
                    break;
                case "PLINE":
                    var pline = new Polyline { Closed = f[1].Equals("CLOSED", StringComparison.OrdinalIgnoreCase) };
                    for (int i = 2; i + 1 < f.Length; i += 2)
                        pline.AddVertex(new Point2d(Number(f[i]), Number(f[i + 1])));
                    db.Add(pline);
                    break;
                case "TEXT":
                    db.Add(new DBText { Position = Point(f[1], f[2]), Height = Number(f[3]), TextString = Text(line) });
                    break;
                case "MTEXT":
                    db.Add(new MText { Location = Point(f[1], f[2]), TextHeight = Number(f[3]), Contents = Text(line) });
                    break;
                default:
                    throw new FormatException("Unknown entity: " + line);
            }
        }
        return db;
    }

    static double Number(string s) => double.Parse(s, CultureInfo.InvariantCulture);

    static Point3d Point(string x, string y) => new Point3d(Number(x), Number(y), 0);

    // What follows the fourth word, spaces inside it kept.
    static string Text(string line) => line.Trim().Split((char[])null, 5, StringSplitOptions.RemoveEmptyEntries)[4];
}
