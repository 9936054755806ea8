/*
 * Tracks which rocks were examined; ExamineRock takes a rock id.
 */
using UnityEngine;

public interface IRockManager
{
    RocksExamined RocksExamined { get; set; }
    void ExamineRock(int id);
}
