using System;
using System.Collections.Generic;
using System.Linq;
using Devart.DbForge.DbObjects;
using Devart.Shell;

namespace Devart.DbForge
{
    public class ObjectDdlGeneratedEventArgs : EventArgs
    {
        public ObjectDdlGeneratedEventArgs(string schema, string objectType, string name)
        {
            Schema = schema;
            ObjectType = objectType;
            Name = name;
        }

        public string Schema { get; private set; }
        /// <summary>
        /// "User", "UseStatement", "Table" or "ForeignKey".
        /// </summary>
        public string ObjectType { get; private set; }
        public string Name { get; private set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// Keeps the objects of the script in the order they are added and writes the DDL of each.
    /// </summary>
    public class DdlGenerator
    {
        private readonly List<ObjectDdlGeneratedEventArgs> objects = new List<ObjectDdlGeneratedEventArgs>();
        private readonly IList<IDbTable> tables;

        public DdlGenerator(IList<IDbTable> tables)
        {
            this.tables = tables;
        }

        public IList<ObjectDdlGeneratedEventArgs> Objects { get { return objects; } }

        public void AddObjectInfo(string schema, string objectType, string[] names)
        {
            objects.AddRange(names.Select(name => new ObjectDdlGeneratedEventArgs(schema, objectType, name)));
        }

        public string GenerateDdl(ObjectDdlGeneratedEventArgs item, IOptionGroup options)
        {
            switch (item.ObjectType)
            {
                case "User":
                    return "CREATE USER " + NameConverter.Validate(item.Name, ValidateOptions.NoSchema) + " NO AUTHENTICATION;";
                case "UseStatement":
                    return "ALTER SESSION SET CURRENT_SCHEMA = " + NameConverter.Validate(item.Name, ValidateOptions.NoSchema) + ";";
                case "Table":
                    return tables.First(table => table.Name == item.Name).GetCreateText(options);
                default:
                    return tables.First(table => table.Name == item.Name).GetForeignKeysText(options);
            }
        }
    }

    public enum ValidateOptions
    {
        /// <summary>
        /// The name is a single part, with no schema before it.
        /// </summary>
        NoSchema
    }

    public static class NameConverter
    {
        /// <summary>
        /// Gives the name quoted; throws for a name that can't be written as an Oracle identifier.
        /// </summary>
        public static string Validate(string name, ValidateOptions options)
        {
            if (string.IsNullOrEmpty(name) || name.Contains("\""))
                throw new ArgumentException(string.Format(DbErrorsRes.InvalidObjectName, name));
            return "\"" + name + "\"";
        }

        /// <summary>
        /// "SCHEMA"."NAME".
        /// </summary>
        public static string GetFullName(string schema, string name)
        {
            return Validate(schema, ValidateOptions.NoSchema) + "." + Validate(name, ValidateOptions.NoSchema);
        }

        /// <summary>
        /// "SCHEMA"."NAME" with UseSchemaNamePrefix, else "NAME".
        /// </summary>
        public static string GetName(string schema, string name, IOptionGroup options)
        {
            return options.GetValue<bool>("UseSchemaNamePrefix") ? GetFullName(schema, name) : Validate(name, ValidateOptions.NoSchema);
        }
    }
}
