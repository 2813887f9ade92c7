using System.Collections.Concurrent;

namespace Melvibex.PCLController
{
    // 이름(예: 파일명)으로 Lock을 구분한다.
    // TryEnter로 원하는 이름의 lock을 걸고, 작업이 끝나면 Exit으로 빠져나온다.
    public class NamedLocker<T>
    {
        /// <summary>
        /// The int value is unused; only the presence of the key marks the name as locked.
        /// </summary>
        ConcurrentDictionary<T, int> lockTable = new ConcurrentDictionary<T, int>();
        // Lock을 걸 때 명칭으로 사용할 이름을 딕셔너리에 추가한다. 성공하면 true 반환
        public bool TryEnter(T name)
        {
            // Fails when the name is already held, so two callers never hold the same name at
            // once.
            return lockTable.TryAdd(name, 0);
        }
        // 이 명칭으로 사용한 Lock을 Exit
        public void Exit(T name)
        {
            // Removing a name that is not held does nothing.
            lockTable.TryRemove(name, out var dummy);
        }
    }
}
