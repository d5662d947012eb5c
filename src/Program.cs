/*
 * Simulates FIFO page replacement over a fixed comma-separated page sequence with three frames,
 * printing one table row per access. Each hit costs the memory time and each miss costs memory
 * plus fault time. A dictionary maps frame index to resident page, and a queue of frame indices
 * records load order so its front is the frame to evict. Totals and the fault rate print at the
 * end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace PRCMD
{
    public class Program
    {
        int visitCount;
        int memoNum;
        static void Main(string[] args)
        {
            string s = "7, 0, 1, 2, 0, 3, 0, 4, 2, 3, 0, 3, 2, 1, 2, 0, 1, 7, 0, 1";
            //待访问页面序列
            string[] visitList = s.Split(new string[] { "," }, StringSplitOptions.None);
            int visitCount = visitList.Count();
            //内存空间中内存块的数量
            int memoNum = 3;
            //内存访问时间
            int memoseeTime = 200;
            //缺页中断时间
            int doseeTime = 800;
            Console.WriteLine("页面访问序列：" + s);
            Console.WriteLine("页面序列大小：" + visitCount);
            Console.WriteLine("内存大小：" + memoNum);
            Console.WriteLine("内存访问时间：" + memoseeTime);
            Console.WriteLine("中断时间：" + doseeTime);
            Console.WriteLine("FIFO算法访问过程");
            string tishi = "序列\t";
            for (int i = 0; i < memoNum; i++)
            {
                tishi += "块" + (i + 1) + "\t";
            }
            tishi += "缺否\t";
            Console.WriteLine(tishi);
            Dictionary<int, string> memo = new Dictionary<int, string>();
            int waitTime = 0, seeTime = 0, do_see = 0;
            Queue<int> q = new Queue<int>();
            for (int i = 0; i < visitCount; i++)
            {
                tishi = "";
                seeTime = 0;
                // Trim removes the space left after each comma by the split.
                string visit = visitList[i].Trim();
                if (!memo.ContainsValue(visit))
                {
                    do_see++;
                    // While frames are free, the next index is the current count, so frames fill
                    // as 0, 1, 2.
                    if (memo.Count() < memoNum)
                    {
                        int p = memo.Count();
                        memo.Add(p, visit);
                        q.Enqueue(p);
                    }
                    else
                    {
                        // The oldest-loaded frame is dequeued and re-enqueued at the back, and its
                        // key is removed first because Add rejects an existing key.
                        int j = q.Dequeue();
                        memo.Remove(j);
                        memo.Add(j, visit);
                        q.Enqueue(j);
                    }
                    waitTime += memoseeTime + doseeTime;
                    seeTime = memoseeTime + doseeTime;
                    tishi += visit + "\t";
                    foreach (KeyValuePair<int, string> pair in memo)
                    {
                        tishi += pair.Value + "\t";
                    }
                    // Pads empty frame columns while memory is still filling.
                    for (int j = 0; j < (memoNum - memo.Count()); j++)
                    {
                        tishi += " \t";
                    }
                    tishi += "√";
                }
                else
                {
                    waitTime += memoseeTime;
                    seeTime = memoseeTime;
                    tishi += visit + "\t";
                    // Hit rows show only blank frame columns.
                    for (int j = 0; j < memoNum; j++)
                    {
                        tishi += " \t";
                    }
                    tishi += " ";
                }
                Console.WriteLine(tishi);
                // Pauses for the simulated cost of this access.
                Thread.Sleep(seeTime);
            }
            // For this sequence FIFO faults 15 times, so the rate is 15/20=75% and the total time
            // is 15*1000+5*200=16000 ms.
            Console.WriteLine("缺页率：" + do_see + "/" + visitCount + "=" + do_see * 1.0 / visitCount * 100 + "%");
            Console.WriteLine("累计用时：" + waitTime + "ms");
            Console.ReadLine();
        }

    }
}
