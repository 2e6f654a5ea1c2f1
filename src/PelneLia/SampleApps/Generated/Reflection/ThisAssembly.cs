/*
 * Empty type whose Assembly Entry passes to ResourceLoaderHelper as the user assembly.
 */
namespace PelneLia.SampleApps.Generated.Reflection
{
    using Com.JalroLin.Products.RADGui.RADGuiLib.Reflection;

    public class ThisAssembly : Com.JalroLin.Products.RADGui.RADGuiLib.Reflection.IThisAssembly
    {
        public ThisAssembly()
        {
        }
    }
}
