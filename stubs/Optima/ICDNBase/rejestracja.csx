// Registers the stand-in's install folder: CDNBase.AdoSession names a CLSID whose InprocServer32 is <folder>\CDNBase.dll.
var folder = System.Environment.GetEnvironmentVariable("OPTIMA_FOLDER");
var clsid = "{6F2C3E1A-0B5D-4C1E-9A77-3D1B2C4E5F60}";
var k = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("CDNBase.AdoSession\\CLSID"); k.SetValue(null, clsid); k.Flush(); k.Close();
k = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("CLSID\\" + clsid + "\\InprocServer32"); k.SetValue(null, System.IO.Path.Combine(folder, "CDNBase.dll")); k.Flush(); k.Close();
