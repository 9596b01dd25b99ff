/*
 * Orders sprites by name so that runs of digits compare by value, which keeps animation frames in
 * numeric order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NaturalComparer : IComparer<Sprite>
{
    public int Compare(Sprite xs, Sprite ys)
    {
		string x = xs.name, y = ys.name;
        if (x == null && y == null) return 0;
        if (x == null) return -1;
        if (y == null) return 1;

        int lenX = x.Length;
        int lenY = y.Length;

        for (int i = 0, j = 0; i < lenX && j < lenY; i++, j++)
        {
            // Example: "f2" vs "f10" reads 2 and 10 at index 1 and returns -1, where a plain
            // character compare would put "f10" first.
            if (Char.IsDigit(x[i]) && Char.IsDigit(y[j]))
            {
                long numX = 0L, numY = 0L;

                while (i < lenX && Char.IsDigit(x[i]))
                    numX = numX * 10 + (int)(x[i++] - '0');

                while (j < lenY && Char.IsDigit(y[j]))
                    numY = numY * 10 + (int)(y[j++] - '0');
                
                if (numX != numY)
                    return numX > numY ? 1 : -1;
            }

            if (i < lenX && j < lenY && x[i] != y[j])
                return x[i] > y[j] ? 1 : -1;
        }

        // If the names match up to the shorter one's length, the shorter name sorts first.
        return lenX - lenY;
    }
}
