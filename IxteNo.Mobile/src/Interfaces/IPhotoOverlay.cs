/*
 * Contract that supplies an overlay factory for either the front or the back of a document card.
 */
using System;

namespace IxteNo.Mobile.Interfaces
{
    public interface IPhotoOverlay
    {
        Func<object> GetImageOverlayAsync(bool isFrontImageOfDocumentCard);
    }
}
