/// <summary>
/// An object handed out by an ObjectPool&lt;T&gt;: the pool tells it where it came from (InitPool,
/// called on every Alloc), and Recycle returns it to that pool.
/// </summary>
public interface IPoolAllocatedObject<T> where T : class, new()
{
    void InitPool(ObjectPool<T> objPool);
    void Recycle();
}
