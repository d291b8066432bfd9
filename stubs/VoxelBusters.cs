// Stand-in for the native game-services plugin (VoxelBusters), which is not rebuilt here: the
// services are available, sign in a local player, keep the best reported score per leaderboard
// and print the boards when shown. Also the demo base types that src/VoxelBusters derives from.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using VoxelBusters.NativePlugins;

public static class NPBinding
{
    public static GameServices GameServices { get; } = new GameServices();
}

namespace VoxelBusters.NativePlugins
{
    public class GameServices
    {
        readonly Dictionary<string, long> best = new Dictionary<string, long>();

        public LocalUser LocalUser { get; } = new LocalUser();

        public bool IsAvailable() => true;

        internal void Forget()
        {
            best.Clear();
            LocalUser.IsAuthenticated = false;
        }

        public void ReportScore(string leaderboardID, long score, Action<bool, string> onCompletion)
        {
            if (!LocalUser.IsAuthenticated)
            {
                onCompletion(false, "the player is not signed in");
                return;
            }
            if (!best.TryGetValue(leaderboardID, out long old) || score > old) best[leaderboardID] = score;
            onCompletion(true, null);
        }

        public void ShowLeaderboardUI()
        {
            Engine.Print("leaderboards", best.Count == 0 ? "no scores yet" :
                string.Join(", ", best.Select(b => b.Key + ": " + b.Value + " (" + LocalUser.Name + ")")));
        }
    }

    public class LocalUser
    {
        public string Name => "Local Player";
        public bool IsAuthenticated { get; internal set; }

        public void Authenticate(Action<bool, string> onCompletion)
        {
            IsAuthenticated = true;
            Engine.Print("sign-in", Name + " signed in");
            onCompletion(true, null);
        }
    }

    public class NPDisabledFeatureDemo : MonoBehaviour
    {
    }

    public class AddressBookContact
    {
    }
}

namespace VoxelBusters.Utility
{
    public class GUIScrollView : MonoBehaviour
    {
    }
}
