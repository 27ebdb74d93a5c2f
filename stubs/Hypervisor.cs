// Stand-in for the hypervisor, a server that commands other machines and can't be had here.
// It keeps what it is told of each machine, by the machine's GUID, in memory: its power state
// (Off until started), the password of its guest's admin, its snapshots and its settings. Every
// machine's screen is the same blank placeholder PNG.
using System;
using System.Collections.Generic;

namespace Stubs
{
    public class Hypervisor
    {
        private const string BlankScreen = "iVBORw0KGgoAAAANSUhEUgAAAKAAAAB4CAIAAAD6wG44AAAAyElEQVR42u3RAQ0AAADCIKPYP6U9HI9wUl0XCwALsAALsAALsAADFmABFmABFmABBizAAizAAizAAizAgAVYgAVYgAVYgAELsAALsAALsAADFmABFmABFmABFmDAAizAAizAAizAgAVYgAVYgAVYgAELsAALsAALsAALMGABFmABFmABFmDAAizAAizAAizAAgxYgAVYgAVYgAUYsAALsAALsAALMGABFmABFmABFmABBizAAizAAizAAgxYgAVYgAVYgAUYsJ4bNDYhpXk5MusAAAAASUVORK5CYII=";

        private readonly Dictionary<string, Machine> machines = new Dictionary<string, Machine>();

        public string GetState(string vmGuid)
        {
            lock (machines)
            {
                return Get(vmGuid).State;
            }
        }

        /// <param name="state">Running, Paused or Off</param>
        public void SetState(string vmGuid, string state)
        {
            lock (machines)
            {
                Get(vmGuid).State = state;
            }
        }

        public void SetPassword(string vmGuid, string userName, string password)
        {
            lock (machines)
            {
                Get(vmGuid).Passwords[userName] = password;
            }
        }

        public void TakeSnapshot(string vmGuid, string name)
        {
            lock (machines)
            {
                Get(vmGuid).Snapshots.Add(name);
            }
        }

        public void ApplySettings(string vmGuid, int cpuCores, int ramSize, int hardDriveSize, bool dynamicMemory, int startUpRam, int minimumRam)
        {
            lock (machines)
            {
                Get(vmGuid).Settings = new object[] { cpuCores, ramSize, hardDriveSize, dynamicMemory, startUpRam, minimumRam };
            }
        }

        public byte[] GetThumbnail(string vmGuid)
        {
            return Convert.FromBase64String(BlankScreen);
        }

        private Machine Get(string vmGuid)
        {
            Machine machine;
            if (!machines.TryGetValue(vmGuid, out machine))
                machines[vmGuid] = machine = new Machine();
            return machine;
        }

        private class Machine
        {
            public string State = "Off";
            public readonly Dictionary<string, string> Passwords = new Dictionary<string, string>();
            public readonly List<string> Snapshots = new List<string>();
            public object[] Settings;
        }
    }
}
