// Stands in for the device's permission dialog behind the Google VR SDK's permissions requester.
// The host may make it absent, and sets what the device's user denies when asked.
using System;
using System.Collections.Generic;
using System.Linq;

public class GvrPermissionsRequester {
    public static GvrPermissionsRequester Instance { get; set; } = new GvrPermissionsRequester();

    public readonly HashSet<string> Granted = new HashSet<string>();
    public readonly HashSet<string> UserDenies = new HashSet<string>();

    public bool IsPermissionGranted(string permission) {
        return Granted.Contains(permission);
    }

    public void RequestPermissions(string[] permissions, Action<PermissionStatus[]> callback) {
        Granted.UnionWith(permissions.Except(UserDenies));
        callback(permissions.Select(p => new PermissionStatus { Name = p, Granted = Granted.Contains(p) }).ToArray());
    }

    public class PermissionStatus {
        public string Name;
        public bool Granted;
    }
}
