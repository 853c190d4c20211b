/*
 * Declares lookups against the platform's library catalog keyed by resource ID: locality, user
 * titles, position URIs, resource info and ID/version pairs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Libronix.DigitalLibrary;

namespace Shared.Api
{
    public interface IPlatformLibraryCatalog
    {
        bool IsLocal(string resourceId);
        string GetUserAbbreviatedTitleOrDefault(string resourceId);
        Uri GetUriForResourcePosition(string resourceId, string savedResourcePosition);
        /// <summary>
        /// The nullable result lets callers get null for an ID, so check it before use.
        /// </summary>
        ResourceInfo? GetResourceInfo(string strResourceId, ResourceFieldSet fields);
        ReadOnlyCollection<ResourceInfo> GetResourceInfos(IEnumerable<string> seqResourceIds, ResourceFieldSet fields);
        IReadOnlyList<(string, string)> GetResourceIdsAndVersions(List<string> resourceIds);
    }
}
