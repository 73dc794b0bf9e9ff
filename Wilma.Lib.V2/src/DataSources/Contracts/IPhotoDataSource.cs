using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// Server must support token authentication use this DataSource.
/// Retrieve student photo
/// </summary>
public interface IPhotoDataSource
{
    /// <summary>
    /// Service is usable for creating new message to a recipient or message recipient selection preview photo.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="studentId">int recipient students personid</param>
    /// <returns>array of bytes with a picture</returns>
    Task<byte[]> GetPhoto(IWilmaRestClient client, UserModel userModel, int studentId = 0);
}
