/*
 * Builds objects for settings interfaces, or plain classes, and fills them from a name/value
 * collection. Implementation emits one class per interface, with a backing field per property, and
 * caches it. Build creates an instance and walks every property, including those of inherited
 * interfaces. Each property marked with the option attribute takes the setting named by its Alias,
 * or else the attribute's default. All instances share the emitted types and the one dynamic
 * module, and a lock on the cache guards them. Each Build call reads the settings anew.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Reflection.Emit;
using Lleap.Common.ConfigsStore.Core;

namespace Lleap.Common.Configs
{
    /// <summary>
    /// Builds settings objects for settings interfaces: each property marked with [Option] takes the
    /// application's setting named by its Alias, or its DefaultValue when there is none.
    /// </summary>
    public class ConfigStore
    {
        /// <summary>
        /// Maps each requested interface to its emitted class. It is also the lock object, so
        /// module creation and emission never run at the same time.
        /// </summary>
        private static readonly Dictionary<Type, Type> implementations = new Dictionary<Type, Type>();
        /// <summary>
        /// Created on first need inside the lock. The dynamic assembly is run-only, so its types
        /// can't be saved and last as long as the app domain.
        /// </summary>
        private static ModuleBuilder module;

        private readonly Action<string> log;
        private readonly NameValueCollection settings;

        public ConfigStore() : this(null, null)
        {
        }

        /// <param name="log">Told where each setting's value comes from; may be null.</param>
        /// <param name="settings">Settings read instead of the application's appSettings; may be null.</param>
        public ConfigStore(Action<string> log, NameValueCollection settings)
        {
            this.log = log;
            this.settings = settings;
        }

        public T Build<T>()
        {
            var result = (T)Activator.CreateInstance(Implementation(typeof(T)));
            // A null collection falls back to appSettings at each Build call, not at construction.
            NameValueCollection values = settings ?? ConfigurationManager.AppSettings;

            foreach (PropertyInfo property in AllProperties(typeof(T)))
            {
                var option = property.GetCustomAttribute<OptionAttribute>();
                if (option == null)
                    continue;

                // A property whose option has no Alias never reads the settings and always takes
                // its default.
                string text = option.Alias == null ? null : values[option.Alias];
                object value;
                if (text != null)
                {
                    // Text is parsed with the invariant culture, so a setting of "5000" for
                    // WebRequestTimeoutMs gives int 5000 on any machine. Nothing here catches a
                    // failed conversion, so it leaves Build.
                    value = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromString(null, CultureInfo.InvariantCulture, text);
                    log?.Invoke(string.Format("{0} = {1}", option.Alias, text));
                }
                else
                {
                    // With no setting, the default is converted to the property's type:
                    // WebRequestTimeoutMs gets 3000 and LogFolder gets "Logs". A null default
                    // stays null.
                    value = option.DefaultValue == null ? null : Convert.ChangeType(option.DefaultValue, property.PropertyType, CultureInfo.InvariantCulture);
                    log?.Invoke(string.Format("{0} = {1} (default)", option.Alias, option.DefaultValue));
                }
                property.SetValue(result, value);
            }
            return result;
        }

        /// <summary>
        /// An interface's GetProperties leaves out the properties of the interfaces it inherits, so
        /// those are yielded after the type's own.
        /// </summary>
        private static IEnumerable<PropertyInfo> AllProperties(Type type)
        {
            foreach (PropertyInfo property in type.GetProperties())
                yield return property;
            foreach (Type inherited in type.GetInterfaces())
                foreach (PropertyInfo property in inherited.GetProperties())
                    yield return property;
        }

        /// <summary>
        /// A class with a plain get/set property for each property of the interface.
        /// </summary>
        private static Type Implementation(Type type)
        {
            // A class is instantiated as it is, so Activator needs it to have a public
            // parameterless constructor.
            if (!type.IsInterface)
                return type;

            lock (implementations)
            {
                if (implementations.TryGetValue(type, out Type built))
                    return built;

                if (module == null)
                    module = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Lleap.Common.Configs.Built"), AssemblyBuilderAccess.Run).DefineDynamicModule("Built");

                // The cache count is added to the name so that names stay unique in the shared
                // module; the first interface emitted becomes "<FullName>_0".
                TypeBuilder builder = module.DefineType(type.FullName + "_" + implementations.Count, TypeAttributes.Public | TypeAttributes.Class);
                builder.AddInterfaceImplementation(type);
                // Declaring the inherited interfaces lets their properties' accessors be bound
                // below.
                foreach (Type inherited in type.GetInterfaces())
                    builder.AddInterfaceImplementation(inherited);

                foreach (PropertyInfo property in AllProperties(type))
                {
                    FieldBuilder field = builder.DefineField("_" + property.Name, property.PropertyType, FieldAttributes.Private);
                    PropertyBuilder declared = builder.DefineProperty(property.Name, PropertyAttributes.None, property.PropertyType, null);
                    // An accessor that implements an interface method must be virtual. Final and
                    // NewSlot keep it from being overridden or from taking an inherited slot.
                    const MethodAttributes accessor = MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.SpecialName | MethodAttributes.NewSlot;

                    MethodBuilder getter = builder.DefineMethod("get_" + property.Name, accessor, property.PropertyType, Type.EmptyTypes);
                    ILGenerator il = getter.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldfld, field);
                    il.Emit(OpCodes.Ret);
                    declared.SetGetMethod(getter);
                    // The emitted getter is bound to the interface's getter explicitly. A setter
                    // is emitted even when the interface has none, but it is bound only where the
                    // interface has one.
                    if (property.GetGetMethod() != null)
                        builder.DefineMethodOverride(getter, property.GetGetMethod());

                    MethodBuilder setter = builder.DefineMethod("set_" + property.Name, accessor, null, new[] { property.PropertyType });
                    il = setter.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Stfld, field);
                    il.Emit(OpCodes.Ret);
                    declared.SetSetMethod(setter);
                    if (property.GetSetMethod() != null)
                        builder.DefineMethodOverride(setter, property.GetSetMethod());
                }

                // The type is cached only after CreateType succeeds.
                built = builder.CreateType();
                implementations[type] = built;
                return built;
            }
        }
    }
}
