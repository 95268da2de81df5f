using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Devart.Shell
{
    public interface IOptionGroup
    {
        string Id { get; }
        T GetValue<T>(string name);
        void SetValue(string name, object value);
    }

    /// <summary>
    /// A group of options, each a public field of the derived class.
    /// </summary>
    public abstract class OptionGroup : IOptionGroup, ICloneable
    {
        protected readonly string displayName;

        protected OptionGroup(string id, string displayName)
        {
            Id = id;
            this.displayName = displayName;
        }

        public string Id { get; private set; }

        public T GetValue<T>(string name)
        {
            return (T)GetType().GetField(name).GetValue(this);
        }

        /// <summary>
        /// Converts the value to the field's type: an enum from its name, others invariantly.
        /// </summary>
        public void SetValue(string name, object value)
        {
            FieldInfo field = GetType().GetField(name);
            field.SetValue(this, field.FieldType.IsEnum
                ? Enum.Parse(field.FieldType, value.ToString(), true)
                : Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sets each field that has a DefaultValue to it.
        /// </summary>
        public virtual void SetDefaults()
        {
            foreach (FieldInfo field in GetType().GetFields())
            {
                DefaultValueAttribute value = field.GetCustomAttribute<DefaultValueAttribute>();
                if (value != null)
                    SetValue(field.Name, value.Value);
            }
        }

        public abstract object Clone();

        public void CopyTo(OptionGroup target)
        {
            foreach (FieldInfo field in GetType().GetFields())
                field.SetValue(target, field.GetValue(this));
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class PersistentAttribute : Attribute
    {
    }

    /// <summary>
    /// The option's display text, taken from a static string of a resource class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class StringResourceAttribute : DisplayNameAttribute
    {
        public StringResourceAttribute(Type resourceType, string name)
            : base((string)resourceType.GetField(name).GetValue(null))
        {
        }
    }

    /// <summary>
    /// The option's description, taken from a static string of a resource class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class FullDescriptionAttribute : DescriptionAttribute
    {
        public FullDescriptionAttribute(Type resourceType, string name)
            : base((string)resourceType.GetField(name).GetValue(null))
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class OptionGroupControllerAttribute : Attribute
    {
        public OptionGroupControllerAttribute(Type controllerType)
        {
            ControllerType = controllerType;
        }

        public Type ControllerType { get; private set; }
    }

    /// <summary>
    /// How the options page shows and edits a group's options; a group names its own through
    /// OptionGroupController.
    /// </summary>
    public class OptionGroupController
    {
        public virtual string GetDisplayText(object context, IOptionGroup group, string name)
        {
            DisplayNameAttribute text = group.GetType().GetField(name).GetCustomAttribute<DisplayNameAttribute>();
            return text != null ? text.DisplayName : name;
        }

        public virtual bool IsVisible(object context, IOptionGroup group, string name)
        {
            return true;
        }

        public virtual bool HasSpecialEditor(object context, IOptionGroup group, string name)
        {
            return false;
        }

        public virtual bool Edit(object context, IOptionGroup group, string name, System.Collections.Generic.IList<string> optionsToRefresh)
        {
            return false;
        }

        protected object GetValue(object context, IOptionGroup group, string name)
        {
            return group.GetValue<object>(name);
        }
    }
}
