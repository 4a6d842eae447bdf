/*
 * Adapts a plugin object of any type to the application's IPlugin interface. The constructor looks
 * up the object's Create, SetupParameters and PrepareToClose methods and its Content and
 * DisplayName getters by name once, and each interface member then invokes its match through
 * reflection. Exceptions are passed to the owner's handler, and a fallback value is returned where
 * a result is expected.
 */
using System;
using System.Reflection;
using ElteNoPublic.Tools;

using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace InstructorApplication
{
	class PluginWrapper : InstructorApplication.IPlugin
    {
        private object plugin;
        private string name;
        private Action<PluginWrapper, Exception> exceptionHandler;

        private MethodInfo createMethod;
        private MethodInfo setupParametersMethod;
		private MethodInfo prepareToCloseMethod;
		private MethodInfo getContentMethod;
		private MethodInfo getDisplayNameMethod;

		public string Name { get { return name; } }

		/// <summary>
		/// Members are looked up on the runtime type. A missing Content or DisplayName property
		/// throws here, because GetGetMethod is called on null. A missing method leaves a null
		/// MethodInfo, which throws on first use inside the try block and is reported through the
		/// handler.
		/// </summary>
		public PluginWrapper(object plugin, string name, Action<PluginWrapper, Exception> exceptionHandler)
        {
            this.name = name;
            this.exceptionHandler = exceptionHandler;

            this.plugin = plugin;
            Type type = plugin.GetType();
            createMethod = type.GetMethod("Create");
            setupParametersMethod = type.GetMethod("SetupParameters");
			prepareToCloseMethod = type.GetMethod("PrepareToClose");

			var contentProperty = type.GetProperty("Content");
			this.getContentMethod = contentProperty.GetGetMethod();

			var displayNameProperty = type.GetProperty("DisplayName");
			this.getDisplayNameMethod = displayNameProperty.GetGetMethod();
        }

        string IPlugin.DisplayName
        {
            get
            {
                try
                {
					// The as cast yields null when the plugin returns something other than a
					// string.
					return this.getDisplayNameMethod.Invoke(plugin, null) as string;
                }
                catch (Exception e)
                {
                    if (exceptionHandler != null) exceptionHandler(this, e);
                    return "";
                }
            }
        }

        void IPlugin.Create()
        {
            try
            {
                createMethod.Invoke(plugin, null);
            }
            catch (Exception e)
            {
                if (exceptionHandler != null) exceptionHandler(this, e);
            }
        }

        void IPlugin.SetupParameters()
        {
            try
            {
                setupParametersMethod.Invoke(plugin, null);
            }
            catch (Exception e)
            {
                if (exceptionHandler != null) exceptionHandler(this, e);
            }
        }

		void IPlugin.PrepareToClose()
		{
			try
			{
				this.prepareToCloseMethod.Invoke(plugin, null);
			}
			catch (Exception e)
			{
				// Unlike the other members, failures here are only logged and never reach the
				// handler.
				Log.Error(e, "Error");
			}
		}


		object IPlugin.Content
		{
			get 
			{
				try
				{
					return this.getContentMethod.Invoke(plugin, null);
				}
				catch (Exception e)
				{
					// Null is returned after reporting, so callers receive no content for a
					// failing plugin.
					if (exceptionHandler != null) exceptionHandler(this, e);
					return null;
				}
			}
		}
	}
}
