using System;
using System.Collections.Generic;
using NetClientLib;
using NetParamLibCS;

namespace ObsaVex
{
	/// <summary>
	/// Handles the local user id, the server user id and the users on this computer.
	/// </summary>
	public class UserManager
	{
		private ParameterDocValue<string> serverUserIdParameter;
		private static UserManager instance;
		private string localUserId_ = SapsCommonResources.Languages.getEmptyUserId();
		
		private UserManager()
		{

		}
		
		/// <summary>
		/// Get instance of UserManager
		/// </summary>
		/// <returns>Instance</returns>
		public static UserManager get()
		{
			if (instance == null)
				instance = new UserManager();

			return instance;
		}

		/// <summary>
		/// Initialize user manager
		/// </summary>
		public void init(string _localUserId)
		{
			// No check on the value; null or empty is stored and only rejected when read.
			localUserId = _localUserId;
		}
		
		/// <summary>
		/// Local user id property
		/// </summary>
		public string localUserId
		{
			// Throws instead of returning null or an empty string, so callers never get an unset
			// id.
			get
			{
				// Check if user id has been initiated
				if (localUserId_ == null || localUserId_.Length == 0)
				{
					throw new Exception(SapsCommonResources.Languages.noUserSelected());
				}
				return localUserId_;
			}

			set
			{
				localUserId_ = value;
			}
		}

		/// <summary>
		/// Server user id property
		/// </summary>
		public string serverUserId
		{
			// Stays null until ConnectionObtained has run, so reading this before then throws.
			get
			{
				// Check if user id has been initiated
				if (serverUserIdParameter == null)
				{
					throw new Exception(SapsCommonResources.Languages.noUserSelectedOnServer());
				}

				return serverUserIdParameter.paramValue;
			}
		}
	
		/// <summary>
		/// Initialize server related parameters
		/// </summary>
		public void ConnectionObtained(INetClient initializedNetClient)
		{
			ParameterMaker parameterMaker = ParameterMaker.sGet();

			// The cast assumes the factory returns a ParameterDocValue<string> for
			// ParameterType.Doc; any other type throws InvalidCastException here.
			serverUserIdParameter = (ParameterDocValue<string>)
				parameterMaker.createServerMirrorParameter(SessionManager.ParameterListName, SapsCommonResources.Languages.getUserIdParameterName(), ParameterType.Doc);
		}

		/// <summary>
		/// Get a list of all the users that we have on this computer
		/// </summary>
		/// <returns>List containing all users</returns>
		public List<string> getAllUsers()
		{
			List<string> usersList = new System.Collections.Generic.List<string>();
			FolderManager folderManager = FolderManager.Get();

			// See if user drectory exists
			if (System.IO.Directory.Exists(folderManager.GetLocalUserdataDirectory()))
			{
				// Loop all directories (=all users) 
				foreach (string userDir in 
					System.IO.Directory.GetDirectories(folderManager.GetLocalUserdataDirectory()))
				{
					if (isValidUser(userDir))
					{
						string Id = System.IO.Path.GetFileName(userDir);
						// Folder names are upper-cased, so folders differing only by case show up
						// as equal entries.
						usersList.Add(Id.ToUpper());
					}
				}
			}

			// Ordered with the current culture's comparison; the list is empty if the user data
			// directory does not exist.
			usersList.Sort();

			return usersList;
		}

		/// <summary>
		/// Is this user a real user or just directory
		/// </summary>
		/// <param name="path">Path to check</param>
		/// <returns>true=user</returns>
		private bool isValidUser(string path)
		{
			return false;
		}

	}
}
