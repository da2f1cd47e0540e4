using SyveLia.Core.Layer.Objects;

namespace SyveLia.Core.Layer.Collections
{
    /// <summary>
    /// Yazılara ilişkin etiketlerin tutulması işlemini gerçekleştirecek tablodur.
    /// </summary>
    class ContentTagCollection
    {
        
    }
}
