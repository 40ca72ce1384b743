/*
 * Lists six brand identifiers, numbered from zero in declaration order.
 */
using UnityEngine;
public enum Brand
{
   PELSALIA,
   PELSALIA1,
   PELSALIA2,
   PELSALIA3,
   PELSALIA4,
   PELSALIA5,
}
