namespace Wilma.Lib.V2.DataSources.Json.Messaging;

/// <summary>
/// Interface to get pagination information. Page number starts from zero.
/// </summary>
public interface IPaginationData
{
    /// <summary>
    /// Total records as int
    /// </summary>
    int TotalCount { get; set; }
    
    /// <summary>
    /// Page size as int
    /// </summary>
    int PageSize { get; set; }
    
    /// <summary>
    /// Current zero based page number as int
    /// </summary>
    int CurrentPage { get; set; }
    
    /// <summary>
    /// Total pages as int
    /// </summary>
    int TotalPages { get; set; }
}
