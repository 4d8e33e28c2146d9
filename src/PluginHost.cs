/*
 * Builds a list of plugin objects by reflection: Populate replaces Items with a new list and adds
 * three separately created instances of the assembly's first exported type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ClassLibrary1
{
    public class PluginHost : IPlugin
    {
        public List<IPlugin> Items
        {
            get;
            set;
        }

        public void Populate(Assembly assembly)
        {
            this.Items = new List<IPlugin>();
            for (int i = 0; i < 3; i++)
            {
                this.Items.Add(this.GetInstance(assembly));
            }
        }

        private IPlugin GetInstance(Assembly assembly)
        {
            IPlugin instance = null;
            Type[] types = assembly.GetExportedTypes();
            if (types.Length > 0)
            {
                object unknown = Activator.CreateInstance(types[0]);
                // The as cast yields null when that type is not an IPlugin, and an assembly with
                // no exported types also gives null.
                instance = unknown as IPlugin;
            }

            return instance;
        }

        public void Foo()
        {
        }
    }
}
