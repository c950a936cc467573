/// <summary>
/// An object handed out by an ObjectPool&lt;T&gt;: the pool tells it where it came from (InitPool,
/// called on every Alloc), Downcast gives the object as its own type, and Recycle returns it to
/// that pool.
/// </summary>
public interface IPoolAllocatedObject<T> where T : class, new()
{
    void InitPool(ObjectPool<T> objPool);
    T Downcast();
    void Recycle();
}
