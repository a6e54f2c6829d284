/*
 * Caches an int per uint address along with the time it was written. A 10-second timer deletes
 * entries older than 10 seconds, so the cache cannot grow without limit. Reads, writes and the
 * purge all lock the dictionary, because Elapsed runs on a thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace MelveNor
{
    public class McsMemoryModel : IDisposable
    {
        // memory model 에서 사용
        public const int MemoryReadSize = 20;

        /// <summary>
        /// Sorted by address; the time stamp drives expiry.
        /// </summary>
        protected SortedDictionary<uint, (int value, DateTime time)> MemoryData = new SortedDictionary<uint, (int value, DateTime time)>();
        protected System.Timers.Timer ClearTimer = new System.Timers.Timer();

        public int this[uint address]
        {
            get
            {
                int result = 0;
                lock (MemoryData)
                {
                    // A missing or expired address reads as 0, the same as a stored 0.
                    if (MemoryData.ContainsKey(address))
                    {
                        result = MemoryData[address].value;
                    }
                }
                return result;
            }
            internal set
            {
                lock (MemoryData)
                {
                    MemoryData[address] = (value, DateTime.Now);
                }
            }
        }
        public McsMemoryModel()
        {
            ClearTimer.Elapsed += new ElapsedEventHandler(ClearTimer_TickEvent);
            // The timer stays idle until StartTimer is called.
            ClearTimer.Interval = 10000;
        }
        ~McsMemoryModel()
        {
            ClearTimer.Dispose();
        }
        public void Dispose()
        {
            ClearTimer.Dispose();
        }
        public void StartTimer()
        {
            ClearTimer.Start();
        }
        public void StopTimer()
        {
            ClearTimer.Stop();
        }

        //memoryData에 메모리 정보가 쌓이면, 메모리 데이터가 무한대로 커져서 일정 시간마다 갱신하기 위한 타이머
        public void ClearTimer_TickEvent(object sender, ElapsedEventArgs e)
        {
            //1밀리초 단위로 돌리기엔 성능 낭비여서 10초간격으로 메모리 정보 확인
            if (MemoryData.Count > 0)
            {
                var time = DateTime.Now;
                lock (MemoryData)
                {
                    // Keys are copied first because removing from a SortedDictionary while
                    // enumerating it throws. With ticks at 0, 10 and 20 s, an entry written at 1 s
                    // is 9 s old at the 10 s tick and is kept, then removed at 20 s.
                    var memoryAddressByte = MemoryData.Keys.ToArray();
                    for (int key = 0; key < memoryAddressByte.Length; key++)
                    {
                        //10초 이상 된 정보 삭제
                        if ((time - MemoryData[memoryAddressByte[key]].time).TotalSeconds > 10)
                        {
                            MemoryData.Remove(memoryAddressByte[key]);
                        }
                    }
                }
            }
        }
    }
}
