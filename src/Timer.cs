/*
 * Measures a fixed length of scene time: Check is true from endTime on, until Reset moves endTime
 * length seconds past now.
 */
using UnityEngine;

public class Timer
{
    public float startTime;
    public float endTime;
    public float length;

    public Timer(float time)
    {
        length = time;
        startTime = Time.time;
        endTime = startTime + time;
    }
    
    public bool Check()
    {
        if (Time.time >= endTime)
        {      
            return true;
        }
        return false;
    }
    
    public void Reset()
    {
        endTime = Time.time + length;
    }
    
}
