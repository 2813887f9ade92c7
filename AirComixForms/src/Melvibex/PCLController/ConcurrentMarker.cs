using System.Collections.Concurrent;

namespace Melvibex.PCLController
{
    // ConcurrentMarker는 register에 존재하지 않으면 reigster에 표시하고 false반환, 이미 존재하면 true를 리턴한다
    // Marker는 한스레드에서 사용하는 Scope에서 같은 폴더를 여러번 가봐도 가는 폴더명을 구별하지 못하기 때문에 이를 구별하기 위해 사용
    // ConcurrentMarker는 여러스레드에서 동시에 접근하면 폴더명을 구별하지 못하기 때문에 각기 다른 여러 스레드에서 동시에 지나가는 폴더를 검색하지 않도록 하기 위함이다
    public class ConcurrentMarker<T>
    {
        ConcurrentDictionary<T, bool> table = new ConcurrentDictionary<T, bool>();
        /// <summary>
        /// Checks and marks in one atomic TryAdd: the first caller for a key gets false, every
        /// later caller true.
        /// </summary>
        public bool Marked(T key)
        {
            if (table.TryAdd(key, true))
            {
                return false;
            }
            return true;
        }
    }
}
