#:project ../src
using System;
using System.Reflection;
using ClassLibrary1;

PluginHost host = new PluginHost();
host.Populate(Assembly.GetExecutingAssembly());
foreach (IPlugin plugin in host.Items)
{
    plugin.Foo();
}

namespace Example
{
    /// <summary>
    /// The example's plugin: the first public type here, so Populate loads it.
    /// </summary>
    public class HelloPlugin : IPlugin
    {
        public void Foo()
        {
            Console.WriteLine("Hello from plugin instance " + this.GetHashCode());
        }
    }
}
