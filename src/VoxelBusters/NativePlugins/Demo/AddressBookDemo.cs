/*
 * Declares a contact-list demo class with fields for rows of 150 units, at most 50 contacts,
 * pictures and a scroll view.
 */
using UnityEngine;
using UnityEngine.UI;
namespace VoxelBusters.NativePlugins.Demo
{
	public class AddressBookDemo : NPDisabledFeatureDemo
	{
		#region Fields
		private float m_eachColumnWidth;
		private float m_eachRowHeight						= 150f;
		private int m_maxContactsToRender 					= 50;
		private AddressBookContact[] m_contactsInfo     	= null;
		private Texture[] m_contactPictures					= null;
		private Utility.GUIScrollView m_contactsScrollView 	= null;
		#endregion
	}
}
