/*
 * A process-wide lock with a single slot, reached through the lazily created Instance. Wait blocks
 * and WaitAsync awaits while another holder has the slot. Each holder must call Release exactly
 * once, since a second Release exceeds the maximum of one and throws.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace dalreRex
{
    public class SysPosSemaphoreSingleton
    {
        private static readonly Lazy<SysPosSemaphoreSingleton> lazy = new Lazy<SysPosSemaphoreSingleton>(() => new SysPosSemaphoreSingleton());

        private readonly SemaphoreSlim Semaphore = new SemaphoreSlim(1, 1);



        private SysPosSemaphoreSingleton()
        {
        }

        public static SysPosSemaphoreSingleton Instance => lazy.Value;

        public async Task WaitAsync()
        {
            await Semaphore.WaitAsync();
        }

        // Senkron olarak lock alma
        public void Wait()
        {
            Semaphore.Wait();  // Bu, senkron olarak lock almayı sağlar
        }

        public void Release()
        {
            Semaphore.Release();
        }
    }
}
