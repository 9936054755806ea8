namespace Assets.Scripts.Items { public class FloppyDiskEnglishPivotId : Id { } }
