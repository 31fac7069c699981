// Stand-in for the Mindscape LightSpeed ORM, written for this project: see README.md.
using System;
using System.Configuration;
using System.IO;
using Mindscape.LightSpeed.Configuration;

namespace Mindscape.LightSpeed
{
    /// <summary>
    /// The named context from the application's config file (section lightSpeedContexts): its
    /// connection string, with |DataDirectory| replaced by the AppDomain's DataDirectory.
    /// </summary>
    public class LightSpeedContext<TUnitOfWork> where TUnitOfWork : UnitOfWork, new()
    {
        private readonly string connectionString;

        public LightSpeedContext(string configurationName)
        {
            var section = (LightSpeedConfigurationSection)ConfigurationManager.GetSection("lightSpeedContexts");
            var context = section != null ? section.Contexts[configurationName] : null;
            if (context == null)
                throw new ConfigurationErrorsException("No LightSpeed context named " + configurationName + " in the configuration file.");
            var setting = ConfigurationManager.ConnectionStrings[context.ConnectionStringName];
            if (setting == null)
                throw new ConfigurationErrorsException("No connection string named " + context.ConnectionStringName + " in the configuration file.");
            // The context's dataProvider is never read: every unit of work opens a SQLite
            // connection, whereas LightSpeed uses the provider named in the configuration.
            connectionString = setting.ConnectionString;
        }

        public TUnitOfWork CreateUnitOfWork()
        {
            var unitOfWork = new TUnitOfWork();
            unitOfWork.ConnectionString = Resolve(connectionString);
            return unitOfWork;
        }

        private static string Resolve(string value)
        {
            const string token = "|DataDirectory|";
            int at = value.IndexOf(token, StringComparison.OrdinalIgnoreCase);
            if (at < 0)
                return value;
            string directory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            int end = value.IndexOf(';', at);
            string rest = (end < 0 ? value.Substring(at + token.Length) : value.Substring(at + token.Length, end - at - token.Length))
                .TrimStart('\\', '/').Replace('\\', Path.DirectorySeparatorChar);
            return value.Substring(0, at) + Path.Combine(directory, rest) + (end < 0 ? "" : value.Substring(end));
        }
    }
}

namespace Mindscape.LightSpeed.Configuration
{
    /// <summary>The lightSpeedContexts section: &lt;add name="..." connectionStringName="..." dataProvider="..."/&gt;.</summary>
    public class LightSpeedConfigurationSection : ConfigurationSection
    {
        [ConfigurationProperty("", IsDefaultCollection = true)]
        public LightSpeedContextCollection Contexts
        {
            get { return (LightSpeedContextCollection)base[""]; }
        }
    }

    public class LightSpeedContextCollection : ConfigurationElementCollection
    {
        public new LightSpeedContextElement this[string name]
        {
            get { return (LightSpeedContextElement)BaseGet(name); }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new LightSpeedContextElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((LightSpeedContextElement)element).Name;
        }
    }

    public class LightSpeedContextElement : ConfigurationElement
    {
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public string Name
        {
            get { return (string)this["name"]; }
        }

        [ConfigurationProperty("connectionStringName", IsRequired = true)]
        public string ConnectionStringName
        {
            get { return (string)this["connectionStringName"]; }
        }

        [ConfigurationProperty("dataProvider")]
        public string DataProvider
        {
            get { return (string)this["dataProvider"]; }
        }
    }
}

namespace Mindscape.LightSpeed.Rules
{
    /// <summary>The project imports this namespace and uses nothing from it.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Mindscape.LightSpeed.Expressions
{
    /// <summary>The project imports this namespace and uses nothing from it.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Mindscape.LightSpeed.Schema
{
    /// <summary>The project imports this namespace and uses nothing from it.</summary>
    internal static class NamespaceMarker
    {
    }
}
