// Stand-in for Plugin.Permissions, which no registry here serves: it keeps each permission's
// status (Unknown until asked) and answers a request as the phone's user does, Granted unless a
// caller has set another answer.
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Unknown,
        Camera
    }

    public enum PermissionStatus
    {
        Denied,
        Disabled,
        Granted,
        Restricted,
        Unknown
    }
}

namespace Plugin.Permissions
{
    public class CrossPermissions
    {
        public static CrossPermissions Current { get; } = new CrossPermissions();

        private readonly Dictionary<Permission, PermissionStatus> statuses = new Dictionary<Permission, PermissionStatus>();

        /// <summary>
        /// What the user answers to the next requests.
        /// </summary>
        public PermissionStatus UserAnswer { get; set; } = PermissionStatus.Granted;

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            return Task.FromResult(statuses.TryGetValue(permission, out var status) ? status : PermissionStatus.Unknown);
        }

        /// <summary>
        /// As on a phone, the rationale is due once the user has denied the permission.
        /// </summary>
        public async Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
        {
            return await CheckPermissionStatusAsync(permission) == PermissionStatus.Denied;
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var results = new Dictionary<Permission, PermissionStatus>();
            foreach (var permission in permissions)
            {
                statuses[permission] = UserAnswer;
                results[permission] = UserAnswer;
            }
            return Task.FromResult(results);
        }
    }
}
