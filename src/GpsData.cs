/// <summary>
/// Holds one parsed location fix: coordinates, altitude, accuracy, speed, course and the raw
/// timestamp text. ToString joins the fields with commas in longitude-first order, matching the
/// order GPSiOS.AllUpdate parses, while Coordinates.ToString prints latitude first in angle
/// brackets.
/// </summary>
public class GPSData
{
    public struct Coordinates
    {
        public double latitude;
        public double longitude;
        public override string ToString()
        {
            return "<" + latitude + ", " + longitude + ">";
        }

    }

    public Coordinates coordinates;
    public float altitude;
    public float horizintalAccuracy;
    public float verticalAccuracy;
    public float speed;
    public float course;
    public string timeStamp;

    public GPSData()
    {
        this.coordinates = new Coordinates();
    }
    public override string ToString()
    {
        return (this.coordinates.longitude + ", " +
            this.coordinates.latitude + ", " +
            this.altitude + ", " +
            this.horizintalAccuracy + ", " +
            this.verticalAccuracy + ", " +
            this.speed + ", " +
            this.course + ", " +
            this.timeStamp);
    }
}
