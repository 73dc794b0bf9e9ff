/*
 * Pairs a Wilma URL entity with a validity flag that defaults to true when not given.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Core.Model;

public class WilmaUrlEntityModel
{
    public WilmaUrlEntity UrlEntity;
    public bool IsUrlValid = true;

    public WilmaUrlEntityModel(WilmaUrlEntity urlEntity, bool isUrlValid = true)
    {
        IsUrlValid = isUrlValid;
        UrlEntity = urlEntity;
    }
}
