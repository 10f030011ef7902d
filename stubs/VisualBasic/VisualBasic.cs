// Substituto do que falta à dll netstandard2.0 do pacote NuGet Microsoft.VisualBasic
// (Interaction.CreateObject, Devices.Computer, ApplicationServices.ApplicationBase):
// o Mono não tem o runtime do Visual Basic nem a ativação de COM.
using System;
using System.Reflection;

namespace Microsoft.VisualBasic
{
    /// <summary>
    /// ServerName is ignored here, unlike Visual Basic's CreateObject, which creates the object on
    /// the named server.
    /// </summary>
    public static class Interaction
    {
        // O ProgId "Biblioteca.Classe" nomeia o assembly "Biblioteca" e a classe "Biblioteca.Classe"
        public static object CreateObject(string ProgId, string ServerName = "")
        {
            string sAssembly = ProgId.Substring(0, ProgId.IndexOf('.'));
            return Activator.CreateInstance(Assembly.Load(sAssembly).GetType(ProgId, true));
        }
    }
}

namespace Microsoft.VisualBasic.Devices
{
    public class Computer
    {
    }
}

namespace Microsoft.VisualBasic.ApplicationServices
{
    public class ApplicationBase
    {
    }
}
