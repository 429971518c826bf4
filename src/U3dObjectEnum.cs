/// <summary>
/// Holds object type ids 1 to 6 and a set of flag values as mutable static ints. Most flag names
/// end in their own value, but flag_72 holds 80 and flag_77 holds 81, so comparisons must go by the
/// value, not the name. No two fields share a value, and the declarations are not in numeric order:
/// flag_87 and flag_231 come after larger values.
/// </summary>
public class U3dObjectEnum
{
    public static int Gameobject_t = 1;

    public static int Texture2D_t = 2;

    public static int Material_t = 3;

    public static int AudioClip_t = 4;

    public static int TextAsset_t = 5;

    public static int Object_t = 6;

    public static int flag_66 = 66;

    public static int flag_67 = 67;

    public static int flag_68 = 68;

    public static int flag_70 = 70;

    public static int flag_71 = 71;

    public static int flag_72 = 80;

    public static int flag_73 = 73;

    public static int flag_74 = 74;

    public static int flag_75 = 75;

    public static int flag_76 = 76;

    public static int flag_77 = 81;

    public static int flag_82 = 82;

    public static int flag_83 = 83;

    public static int flag_84 = 84;

    public static int flag_85 = 85;

    public static int flag_86 = 86;
    public static int flag_101 = 101;

    public static int flag_102 = 102;

    public static int flag_200 = 200;

    public static int flag_201 = 201;

    public static int flag_202 = 202;

    public static int flag_1000 = 1000;

    public static int flag_1001 = 1001;

    public static int flag_87 = 87;
    public static int flag_90 = 90;

    public static int flag_91 = 91;

    public static int flag_92 = 92;

    public static int flag_93 = 93;

    public static int flag_94 = 94;

    public static int flag_95 = 95;

    public static int flag_96 = 96;

    public static int flag_97 = 97;

    public static int flag_98 = 98;

    public static int flag_99 = 99;

    public static int flag_100 = 100;

    public static int flag_103 = 103;

    public static int flag_104 = 104;

    public static int flag_105 = 105;

    public static int flag_106 = 106;

    public static int flag_107 = 107;

    public static int flag_108 = 108;

    public static int flag_109 = 109;

    public static int flag_110 = 110;

    public static int flag_111 = 111;

    public static int flag_112 = 112;

    public static int flag_113 = 113;

    public static int flag_114 = 114;
    public static int flag_115 = 115;

    public static int flag_116 = 116;

    public static int flag_117 = 117;

    public static int flag_118 = 118;

    public static int flag_119 = 119;

    public static int flag_120 = 120;

    public static int flag_121 = 121;

    public static int flag_122 = 122;

    public static int flag_123 = 123;

    public static int flag_300 = 300;

    public static int flag_231 = 231;

}
