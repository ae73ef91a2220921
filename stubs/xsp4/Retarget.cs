// Not part of the stand-in proper: writes a copy of Debian's xsp4.exe (path given) beside this assembly, its
// references to Mono.Security.Protocol.Tls types pointed at this assembly (with Mono.Cecil from Mono's GAC).
// Put that directory first on MONO_PATH so the ASP.NET app domain loads the copy too.
using System.IO;
using Mono.Cecil;

static class Retarget
{
    static void Main(string[] args)
    {
        System.Reflection.AssemblyName self = typeof(Retarget).Assembly.GetName();
        ModuleDefinition module = ModuleDefinition.ReadModule(args[0]);
        AssemblyNameReference standIn = new AssemblyNameReference(self.Name, self.Version);
        module.AssemblyReferences.Add(standIn);
        foreach (TypeReference type in module.GetTypeReferences())
            if (type.Namespace == "Mono.Security.Protocol.Tls")
                type.Scope = standIn;
        module.Write(Path.Combine(Path.GetDirectoryName(typeof(Retarget).Assembly.Location), Path.GetFileName(args[0])));
    }
}
