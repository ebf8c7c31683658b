using System;

namespace Torrimex.Navsuite.Geo
{
    /// <summary>
    /// A movement over ground or through water: a direction and a speed.
    /// </summary>
    [Serializable]
    public struct Vector
    {
        private readonly Angle _Direction;
        private readonly Speed _Speed;

        public Vector(Angle direction, Speed speed)
        {
            _Direction = direction;
            _Speed = speed;
        }

        public override string ToString()
        {
            return string.Format("{0} {1}", _Direction, _Speed);
        }
    }
}
