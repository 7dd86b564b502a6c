using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace Grobot
{
    public class AvailablePlugin
    {
        public string m_assemblyPath;
        public string m_className;
    }

    public class GBPluginResources
    {
        /// <summary>
        /// Scans every .dll in strPath, ignoring any that fail to load or examine. Returns null,
        /// not an empty array, when no plugin is found.
        /// </summary>
        public static AvailablePlugin[] FindPlugins(string strPath,string strInterface)
        {
            //Temporary array list that will hold the available plug-ins
            ArrayList plugins=new ArrayList();

            //obtain files in the path
            string[] files=Directory.GetFileSystemEntries(strPath,"*.dll");

            //search for .dll files and examine each DLL
            for(int i=0;i<files.Length;i++)
            {
                try
                {
                    ExamineAssembly(Assembly.LoadFrom(files[i]),strInterface,plugins);
                }
                catch(Exception)
                {
                    //most likely an assembly
                    //that does not conform to .NET standards
                }
            }

            //return available plug_ins
            //if there are not avalible plugins return null;
            AvailablePlugin[] rPlugins=new AvailablePlugin[plugins.Count];
            if(plugins.Count>0)
            {
                plugins.CopyTo(rPlugins);
                return rPlugins;
            }

            return null;
        }

        private static void ExamineAssembly(Assembly objDLL,string strInterface,ArrayList plugins)
        {
            //Get a list of types defined in the assembly

            Type[] types=objDLL.GetTypes();

            //examine each type

            for(int i=0; i<types.Length;i++)
            {
                //Examine the interfaces the type implements
                //Look for the iplugin interface and the clase that implements it
                if (types[i].IsPublic && (types[i].Attributes & TypeAttributes.Abstract) != TypeAttributes.Abstract && types[i].GetInterface(strInterface,true)!=null)
                {
                    AvailablePlugin plugin=new AvailablePlugin();
                    // The path is stored so CreateInstance can load the assembly again later.
                    plugin.m_assemblyPath=objDLL.Location;
                    plugin.m_className=types[i].FullName;
                    plugins.Add(plugin);
                }
            }
        }

        /// <summary>
        /// Returns null if loading fails or the class name is not found in the assembly.
        /// </summary>
        public static object CreateInstance(AvailablePlugin plugin)
        {
            //Create instance of specific plugin
            Assembly objDLL;
            object plugin_object=null;

            try
            {
                objDLL=Assembly.LoadFrom(plugin.m_assemblyPath);
                plugin_object=objDLL.CreateInstance(plugin.m_className);
            }
            catch(Exception)
            {
            }

            return plugin_object;
        }
    }
}
