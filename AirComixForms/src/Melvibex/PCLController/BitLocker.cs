using System;
using System.Threading;
using System.Threading.Tasks;

namespace Melvibex.PCLController
{
    // CAS(Compare And Swap)을 이용한 Lock Mechanism
    public class BitLocker
    {
        long locker;

        /// <summary>
        /// Takes the lock only if it is free, moving locker from 0 to 1 in one atomic step; a
        /// second caller sees 1 and gets false.
        /// </summary>
        public bool TryEnter()
        {
            // Compare And Swap를 수행한다. 성공하면 context switching이 되더라도
            // locker는 엉뚱한 값을 가지지 않는다. 성공하면 true를 리턴한다. check & action이 atomic(thread safe)
            if (Interlocked.CompareExchange(ref locker, 1, 0) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false if the lock was not held, so a double Exit never drives locker below 0.
        /// </summary>
        public bool Exit()
        {
            return Interlocked.CompareExchange(ref locker, 0, 1) == 1; // locker를 0으로 되돌린다.
        }

        public bool Locked
        {
            get { return Interlocked.Read(ref locker) == 1; }
        }

        public async Task<bool> Wait(CancellationToken token)
        {
            // Spins with Task.Yield instead of blocking a thread; cancellation is checked only
            // between failed attempts.
            while (!TryEnter())
            {
                if (token.IsCancellationRequested)
                {
                    return false;
                }
                await Task.Yield();
            }
            return true;
        }
    }
}
