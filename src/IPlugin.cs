/*
 * Declares the single-method contract that PluginHost both implements and collects.
 */
namespace ClassLibrary1
{
    public interface IPlugin
    {
        void Foo();
    }
}
