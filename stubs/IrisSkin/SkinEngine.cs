/*
 * Stand-in for the third-party IrisSkin skin library, which no package registry serves. It keeps
 * the members the two programs set and draws nothing, so the windows keep the standard look.
 */
using System.ComponentModel;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        public SkinEngine(Component owner)
        {
        }

        public bool Active { get; set; }
        public string SkinFile { get; set; }
        public string SerialNumber { get; set; }
        public string ResSysMenuClose { get; set; }
        public string ResSysMenuMax { get; set; }
        public string ResSysMenuMin { get; set; }
        public int DisableTag { get; set; }
    }
}
