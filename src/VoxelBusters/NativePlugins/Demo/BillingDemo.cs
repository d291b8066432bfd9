/*
 * Declares an empty billing demo class deriving from NPDisabledFeatureDemo.
 */
using UnityEngine;
using VoxelBusters.Utility;
namespace VoxelBusters.NativePlugins.Demo
{
	public class BillingDemo : NPDisabledFeatureDemo
	{
	}
}
