/*
 * Adds a shortcut to a target folder in the user's file dialogs and removes it again. On Windows
 * with a major version above 5, Show writes the icon to a temporary .ico file and a .lnk in the
 * profile's Favorites folder, and Hide deletes both. On older versions Show adds a numbered Place
 * value under the PlacesBar policy registry key, and Hide deletes that value. On the registry path
 * Hide uses the number Show stored in iCount, so both calls must run on the same instance in that
 * order.
 */
using System;
using System.IO;
using System.Drawing;
using Lleap.Common.Abstractions;

using vbAccelerator.Components.Shell;

namespace ObsaVex
{
   public class FavoriteLinks
   {      
		const string rootKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\ComDlg32";
		const string valueName = "PlacesBar";

		const string linkPrefix = "Place";

		/// <summary>
		/// Number of the Place value written by Show and read back by Hide.
		/// </summary>
		int	iCount;

		string Name, Target, iconPath;
		int iconIndex;
   
		bool useShell;

		string	favoritesPath;
		Icon	icon;

		public FavoriteLinks(string linkName, string targetPath, Icon icon)
		{

			// Check whether to use new method or old.
			useShell = System.Environment.OSVersion.Version.Major > 5;
			
			iCount = 0;
			// Assign our values	
			Name = linkName;
			Target = targetPath;
			iconPath = Path.GetTempFileName() + ".ico";
			iconIndex = 0;
			this.icon = icon;
			// If the profile variable is missing the path stays null, and both Show and Hide
			// return false on the shell path.
			favoritesPath = Environment.GetEnvironmentVariable("UserProfile");
			if (favoritesPath != null && useShell)
            {
				favoritesPath = favoritesPath + @"\Favorites\" + Name + ".lnk";

            }
			
		}

		public bool Show()
		{
         if (useShell)
         {
				// Method for Vista-7
				if (favoritesPath == null)
					return false;
				// Save the icon
				try
				{
					// The icon must be on disk before the link points to it; a failure here
					// returns before any link is created.
					StreamWriter sw = new StreamWriter(iconPath);
					icon.Save(sw.BaseStream);
					sw.Close();
				}
				catch (Exception)
				{
					return false;
				}

				// Create the link
				try
				{
               using (ShellLink st = new ShellLink())
					{
						st.Target = Target;
						st.WorkingDirectory = st.Target;
						st.Description = Name;
						st.IconIndex = iconIndex;
						st.IconPath = iconPath;
						st.DisplayMode = ShellLink.LinkDisplayMode.edmNormal;
						st.Save(favoritesPath);
					}
         }

				catch (Exception)
				{
					return false;
				}

			}
			else
			{
				// Method for XP

				// Get the current registry key
				Lleap.Common.Abstractions.IRegistryKey key = RegistryAccessor.CurrentUser.CreateSubKey(rootKey, false).CreateSubKey(valueName, false);
				// Add the new faivorite
				iCount = -1;
				// Picks one past the highest existing Place number, so Place0 and Place2 give
				// Place3; a suffix that does not parse counts as 0, because TryParse sets its
				// output to 0 on failure.
				string[] values = key.GetValueNames();
				foreach (string tmp in values)
				{
					int num = -1;
               int.TryParse(tmp.Substring(linkPrefix.Length), out num);
					if (num > iCount) iCount = num;
				}
				
				iCount++;

				// Add stuff to favorites
				key.SetValue(linkPrefix + iCount.ToString(), Target);
			}
			return true;
		}

		public bool Hide()
		{
			try
			{
				if (useShell)
				{
					// Method for Vista-7
					if (favoritesPath == null)
						return false;

					if (File.Exists(favoritesPath))
						File.Delete(favoritesPath);
					if (File.Exists(iconPath))
						File.Delete(iconPath);

				}
				else
				{
					// Method for XP

					// Get the current registry key
					Lleap.Common.Abstractions.IRegistryKey key = RegistryAccessor.CurrentUser.CreateSubKey(rootKey, false).CreateSubKey(valueName, false);

					key.DeleteValue(linkPrefix + iCount.ToString(), false);
					string[] values = key.GetValueNames();
					// Removes the whole PlacesBar key once it holds no values.
					if (values.Length == 0)
					{
						Lleap.Common.Abstractions.RegistryAccessor.CurrentUser.CreateSubKey(rootKey, false).DeleteSubKey(valueName, false);
					}
				}
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}
	}
}
