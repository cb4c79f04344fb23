/*
 * Holds compile-time constants that other migration code compares against or looks up. There are
 * integer type codes for a family of 3RK1 motor-starter products, backslash-separated
 * configuration type paths for the same 3RK1395 product codes, two numeric attribute IDs, and the
 * string keys that name module properties. Nothing here executes or holds mutable state, and every
 * member is a const that the C# compiler copies into each place that uses it. The integer codes
 * and the type-path strings spell the same product codes differently (3RK1_395 in names, 3RK1395
 * in paths), so adding or renaming a product means checking both groups. Nested internal structs
 * only group related keys and carry no instance data.
 */
using System;

namespace Siemens.Simatic.Hwcn.Migration
{
    /// <summary>
    /// Static class with only const members, so it cannot be instantiated and has no initialisation
    /// order to get wrong. Public const values are embedded in calling assemblies at compile time,
    /// so a changed value takes effect elsewhere only after those assemblies are rebuilt. All 107
    /// integer values declared below are distinct, which keeps them usable as switch labels or
    /// dictionary keys without collisions.
    /// </summary>
    public static class Hsp0021Constants
    {
        /// <summary>
        /// Starts the CSM_DP group. Its 48 product constants cover every combination of 6KS41,
        /// 6KS71, 6LS41 and 6LS71 with middle digits 0 to 3 and endings AD0, AD3 and AD5 (4 × 4 × 3
        /// = 48). The same 48 names reappear without the CSM_DP prefix further down with different
        /// values, e.g. 3RK1_395_6KS41_0AD0_CT is 2367087 there and 2367121 here.
        /// </summary>
        public const int S7H_HSP_CSM_DP_SLAVE_AT = 2367083;
        /// <summary>
        /// Values are not in declaration order. AD0 and AD5 of one code are adjacent (6KS41_0AD0 =
        /// 2367121, 6KS41_0AD5 = 2367122), while every AD3 variant comes from the separate run
        /// 2367237 to 2367252 (6KS41_0AD3 = 2367237). No code can be derived from a neighbouring
        /// line by adding an offset.
        /// </summary>
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS41_0AD0_CT = 2367121;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS41_0AD3_CT = 2367237;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS41_0AD5_CT = 2367122;
        /// <summary>
        /// Middle digits 0 and 2 are numbered before 1 and 3 within each series: for 6KS41, digit 0
        /// takes 2367121 and 2367122, digit 2 takes 2367123 and 2367124, digit 1 takes 2367129 and
        /// 2367130, and digit 3 takes 2367131 and 2367132.
        /// </summary>
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS41_1AD0_CT = 2367129;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS41_1AD3_CT = 2367241;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS41_1AD5_CT = 2367130;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS41_2AD0_CT = 2367123;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS41_2AD3_CT = 2367238;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS41_2AD5_CT = 2367124;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS41_3AD0_CT = 2367131;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS41_3AD3_CT = 2367242;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS41_3AD5_CT = 2367132;
        /// <summary>
        /// 6KS71 follows the same split. Digits 0 and 2 take 2367137 to 2367140, digits 1 and 3
        /// take 2367145 to 2367148, and its AD3 values are 2367245, 2367246, 2367249 and 2367250.
        /// </summary>
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS71_0AD0_CT = 2367137;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS71_0AD3_CT = 2367245;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS71_0AD5_CT = 2367138;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS71_1AD0_CT = 2367145;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS71_1AD3_CT = 2367249;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS71_1AD5_CT = 2367146;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS71_2AD0_CT = 2367139;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS71_2AD3_CT = 2367246;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS71_2AD5_CT = 2367140;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS71_3AD0_CT = 2367147;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS71_3AD3_CT = 2367250;
        public const int S7H_HSP_CSM_DP_3RK1_395_6KS71_3AD5_CT = 2367148;
        /// <summary>
        /// 6LS41 digits 0 and 2 take 2367125 to 2367128, directly after the matching 6KS41 pairs.
        /// Its digits 1 and 3 take 2367133 to 2367136, so the 41-series codes interleave by digit
        /// rather than running one product code after another.
        /// </summary>
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS41_0AD0_CT = 2367125;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS41_0AD3_CT = 2367239;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS41_0AD5_CT = 2367126;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS41_1AD0_CT = 2367133;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS41_1AD3_CT = 2367243;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS41_1AD5_CT = 2367134;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS41_2AD0_CT = 2367127;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS41_2AD3_CT = 2367240;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS41_2AD5_CT = 2367128;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS41_3AD0_CT = 2367135;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS41_3AD3_CT = 2367244;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS41_3AD5_CT = 2367136;
        /// <summary>
        /// 6LS71 fills the top of both runs: 2367141 to 2367144 and 2367149 to 2367152 for AD0/AD5,
        /// and 2367247, 2367248, 2367251 and 2367252 for AD3. This completes 2367121 to 2367152 and
        /// 2367237 to 2367252 with no gaps.
        /// </summary>
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS71_0AD0_CT = 2367141;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS71_0AD3_CT = 2367247;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS71_0AD5_CT = 2367142;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS71_1AD0_CT = 2367149;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS71_1AD3_CT = 2367251;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS71_1AD5_CT = 2367150;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS71_2AD0_CT = 2367143;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS71_2AD3_CT = 2367248;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS71_2AD5_CT = 2367144;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS71_3AD0_CT = 2367151;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS71_3AD3_CT = 2367252;
        public const int S7H_HSP_CSM_DP_3RK1_395_6LS71_3AD5_CT = 2367152;
        /// <summary>
        /// Together with the DP_SLAVE_AT value above, these fill 2367083 to 2367086: DP_SLAVE_AT
        /// 2367083, ETER_CSM_DP_SLAVE_CT 2367084, PN_DEVICE_AT 2367085, ETER_CSM_PN_DEVICE_CT
        /// 2367086. On the PN side this class declares only these two values, not a per-product
        /// set.
        /// </summary>
        public const int S7H_HSP_CSM_PN_DEVICE_AT = 2367085;
        public const int S7H_HSP_ETER_CSM_PN_DEVICE_CT = 2367086;
        public const int S7H_HSP_ETER_CSM_DP_SLAVE_CT = 2367084;
        /// <summary>
        /// The five CLASS_M200D constants take 2367078 to 2367082 in the order MOTORSTARTER,
        /// DIREKT, REVERSIER, DIREKTSANFT, REVERSIERSANFT. Each of the last four is declared
        /// directly before the block of plain 3RK1 codes that matches the head folder of the same
        /// name in the path strings below.
        /// </summary>
        public const int S7H_HSP_CLASS_M200D_MOTORSTARTER_AT = 2367078;
        public const int S7H_HSP_CLASS_M200D_MOTORSTARTER_DIREKT_AT = 2367079;
        /// <summary>
        /// Block after DIREKT_AT: only the 6KS41 and 6LS41 series with middle digits 0 and 2, the
        /// same set found under the Head\Direktstarter folder below. AD0/AD5 pairs take 2367087 to
        /// 2367090 and 2367093 to 2367096, and the AD3 codes take 2367221 to 2367224.
        /// </summary>
        public const int S7H_HSP_3RK1_395_6KS41_0AD0_CT = 2367087;
        /// <summary>
        /// As in the CSM_DP group, the AD3 value sits in a separate high run (2367221), not between
        /// its AD0 (2367087) and AD5 (2367088) siblings.
        /// </summary>
        public const int S7H_HSP_3RK1_395_6KS41_0AD3_CT = 2367221;
        public const int S7H_HSP_3RK1_395_6KS41_0AD5_CT = 2367088;
        public const int S7H_HSP_3RK1_395_6KS41_2AD0_CT = 2367089;
        public const int S7H_HSP_3RK1_395_6KS41_2AD3_CT = 2367222;
        public const int S7H_HSP_3RK1_395_6KS41_2AD5_CT = 2367090;
        public const int S7H_HSP_3RK1_395_6LS41_0AD0_CT = 2367093;
        public const int S7H_HSP_3RK1_395_6LS41_0AD3_CT = 2367223;
        public const int S7H_HSP_3RK1_395_6LS41_0AD5_CT = 2367094;
        public const int S7H_HSP_3RK1_395_6LS41_2AD0_CT = 2367095;
        public const int S7H_HSP_3RK1_395_6LS41_2AD3_CT = 2367224;
        public const int S7H_HSP_3RK1_395_6LS41_2AD5_CT = 2367096;
        /// <summary>
        /// Declared after the DIREKT block it does not belong to. Its own block follows on the next
        /// lines.
        /// </summary>
        public const int S7H_HSP_CLASS_M200D_MOTORSTARTER_DIREKTSANFT_AT = 2367081;
        /// <summary>
        /// Block after DIREKTSANFT_AT: only 6KS71 and 6LS71 with middle digits 0 and 2, the set
        /// found under Head\Direktsanftstarter. AD0/AD5 take 2367105 to 2367112 and AD3 takes
        /// 2367229 to 2367232.
        /// </summary>
        public const int S7H_HSP_3RK1_395_6KS71_0AD0_CT = 2367105;
        public const int S7H_HSP_3RK1_395_6KS71_0AD3_CT = 2367229;
        public const int S7H_HSP_3RK1_395_6KS71_0AD5_CT = 2367106;
        public const int S7H_HSP_3RK1_395_6KS71_2AD0_CT = 2367107;
        public const int S7H_HSP_3RK1_395_6KS71_2AD3_CT = 2367230;
        public const int S7H_HSP_3RK1_395_6KS71_2AD5_CT = 2367108;
        public const int S7H_HSP_3RK1_395_6LS71_0AD0_CT = 2367109;
        public const int S7H_HSP_3RK1_395_6LS71_0AD3_CT = 2367231;
        public const int S7H_HSP_3RK1_395_6LS71_0AD5_CT = 2367110;
        public const int S7H_HSP_3RK1_395_6LS71_2AD0_CT = 2367111;
        public const int S7H_HSP_3RK1_395_6LS71_2AD3_CT = 2367232;
        public const int S7H_HSP_3RK1_395_6LS71_2AD5_CT = 2367112;
        /// <summary>
        /// The REVERSIER class (2367080) is numerically between DIREKT (2367079) and DIREKTSANFT
        /// (2367081), even though its block is declared third.
        /// </summary>
        public const int S7H_HSP_CLASS_M200D_MOTORSTARTER_REVERSIER_AT = 2367080;
        /// <summary>
        /// Block after REVERSIER_AT: 6KS41 and 6LS41 with middle digits 1 and 3, the set found
        /// under Head\Reversierstarter. AD0/AD5 take 2367097 to 2367104 and AD3 takes 2367225 to
        /// 2367228.
        /// </summary>
        public const int S7H_HSP_3RK1_395_6KS41_1AD0_CT = 2367097;
        public const int S7H_HSP_3RK1_395_6KS41_1AD3_CT = 2367225;
        public const int S7H_HSP_3RK1_395_6KS41_1AD5_CT = 2367098;
        public const int S7H_HSP_3RK1_395_6KS41_3AD0_CT = 2367099;
        public const int S7H_HSP_3RK1_395_6KS41_3AD3_CT = 2367226;
        public const int S7H_HSP_3RK1_395_6KS41_3AD5_CT = 2367100;
        public const int S7H_HSP_3RK1_395_6LS41_1AD0_CT = 2367101;
        public const int S7H_HSP_3RK1_395_6LS41_1AD3_CT = 2367227;
        public const int S7H_HSP_3RK1_395_6LS41_1AD5_CT = 2367102;
        public const int S7H_HSP_3RK1_395_6LS41_3AD0_CT = 2367103;
        public const int S7H_HSP_3RK1_395_6LS41_3AD3_CT = 2367228;
        public const int S7H_HSP_3RK1_395_6LS41_3AD5_CT = 2367104;
        /// <summary>
        /// Highest of the class values at 2367082. It is followed by the last of the four plain
        /// 3RK1 blocks.
        /// </summary>
        public const int S7H_HSP_CLASS_M200D_MOTORSTARTER_REVERSIERSANFT_AT = 2367082;
        /// <summary>
        /// Block after REVERSIERSANFT_AT: 6KS71 and 6LS71 with middle digits 1 and 3, the set found
        /// under Head\Reversiersanftstarter. AD0/AD5 take 2367113 to 2367120 and AD3 takes 2367233
        /// to 2367236. Across the four blocks each plain code appears exactly once, 48 in all.
        /// </summary>
        public const int S7H_HSP_3RK1_395_6KS71_1AD0_CT = 2367113;
        public const int S7H_HSP_3RK1_395_6KS71_1AD3_CT = 2367233;
        public const int S7H_HSP_3RK1_395_6KS71_1AD5_CT = 2367114;
        public const int S7H_HSP_3RK1_395_6KS71_3AD0_CT = 2367115;
        public const int S7H_HSP_3RK1_395_6KS71_3AD3_CT = 2367234;
        public const int S7H_HSP_3RK1_395_6KS71_3AD5_CT = 2367116;
        public const int S7H_HSP_3RK1_395_6LS71_1AD0_CT = 2367117;
        public const int S7H_HSP_3RK1_395_6LS71_1AD3_CT = 2367235;
        public const int S7H_HSP_3RK1_395_6LS71_1AD5_CT = 2367118;
        public const int S7H_HSP_3RK1_395_6LS71_3AD0_CT = 2367119;
        public const int S7H_HSP_3RK1_395_6LS71_3AD3_CT = 2367236;
        public const int S7H_HSP_3RK1_395_6LS71_3AD5_CT = 2367120;
        /// <summary>
        /// Not tied to any 3RK1 product code. Interface and port values are adjacent, 2367201 and
        /// 2367200, and are declared interface first.
        /// </summary>
        public const int S7H_HSP_2B42_PNIO_INTERFACE_CBE20_2_PORTS_CT = 2367201;
        public const int S7H_HSP_2B42_PNIO_PORT_CT = 2367200;

        /// <summary>
        /// Regular (non-verbatim) literals, so each doubled backslash in source becomes a single
        /// backslash in the stored value. Device, Rack, Module, Submodule and Head paths share the
        /// Sirius\MStarter\M200D prefix, and all path constants in this class end in _V1.0.
        /// </summary>
        public const string SIRIUS_M200D_Device_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Device\\MDD_M200dDevice_V1.0";

        /// <summary>
        /// Differs from the Device path only in the fourth segment and the final name. String
        /// equality in .NET is ordinal and case-sensitive by default, so comparisons must match
        /// every character, including case.
        /// </summary>
        public const string SIRIUS_M200D_Rack_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Rack\\MDD_M200dRack_V1.0";

        /// <summary>
        /// The final segment contains a hyphen inside a mixed-case name. Exact comparison must
        /// reproduce it character for character.
        /// </summary>
        public const string SIRIUS_M200D_VEA_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Module\\MDD_M200D-VirtualEAModule_V1.0";

        /// <summary>
        /// ITF_DP and ITF_PN share the Submodule folder and differ only in the order code, 3RK1305
        /// versus 3RK1335.
        /// </summary>
        public const string SIRIUS_M200D_ITF_DP_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Submodule\\MDD_3RK1305-0AS01-0AA0_V1.0";

        /// <summary>
        /// A search for this order code alone, without the _V1.0 ending, also matches the
        /// HeadSubmodule path on the next constant, which extends the same code with -Sub-Head.
        /// </summary>
        public const string SIRIUS_M200D_ITF_PN_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Submodule\\MDD_3RK1335-0AS01-0AA0_V1.0";

        /// <summary>
        /// Same order code as ITF_PN plus the -Sub-Head suffix. Only a full-string comparison tells
        /// the two apart.
        /// </summary>
        public const string SIRIUS_M200D_HeadSubmodule_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Submodule\\MDD_3RK1335-0AS01-0AA0-Sub-Head_V1.0";

        /// <summary>
        /// Head paths follow one template: prefix, Head, a folder, then
        /// MDD_3RK1395-&lt;series&gt;-&lt;digit&gt;&lt;ending&gt;_&lt;PN or DP&gt;_V1.0. The
        /// underscores in the constant name become hyphens in the code, e.g. DSS_6LS71_2AD5_PN maps
        /// to MDD_3RK1395-6LS71-2AD5_PN_V1.0. Each code is declared twice, PN first, then DP.
        /// </summary>
        public const string SIRIUS_M200D_DSS_6LS71_2AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-2AD5_PN_V1.0";

        /// <summary>
        /// The DP twin differs from the preceding PN path only in the two letters before _V1.0.
        /// </summary>
        public const string SIRIUS_M200D_DSS_6LS71_2AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-2AD5_DP_V1.0";

        public const string SIRIUS_M200D_DSS_6LS71_2AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-2AD3_PN_V1.0";

        public const string SIRIUS_M200D_DSS_6LS71_2AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-2AD3_DP_V1.0";

        public const string SIRIUS_M200D_DSS_6LS71_2AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-2AD0_PN_V1.0";

        public const string SIRIUS_M200D_DSS_6LS71_2AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-2AD0_DP_V1.0";

        public const string SIRIUS_M200D_DSS_6LS71_0AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-0AD5_PN_V1.0";

        public const string SIRIUS_M200D_DSS_6LS71_0AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-0AD5_DP_V1.0";

        public const string SIRIUS_M200D_DSS_6LS71_0AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-0AD3_PN_V1.0";

        public const string SIRIUS_M200D_DSS_6LS71_0AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-0AD3_DP_V1.0";

        public const string SIRIUS_M200D_DSS_6LS71_0AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-0AD0_PN_V1.0";

        public const string SIRIUS_M200D_DSS_6LS71_0AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6LS71-0AD0_DP_V1.0";

        /// <summary>
        /// The 6KS71 entries complete the Direktsanftstarter folder: 12 product codes × PN/DP = 24
        /// strings. Only middle digits 0 and 2 occur, the same set as the integer block after
        /// DIREKTSANFT_AT.
        /// </summary>
        public const string SIRIUS_M200D_DSS_6KS71_2AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-2AD5_PN_V1.0";

        public const string SIRIUS_M200D_DSS_6KS71_2AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-2AD5_DP_V1.0";

        public const string SIRIUS_M200D_DSS_6KS71_2AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-2AD3_PN_V1.0";

        public const string SIRIUS_M200D_DSS_6KS71_2AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-2AD3_DP_V1.0";

        public const string SIRIUS_M200D_DSS_6KS71_2AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-2AD0_PN_V1.0";

        public const string SIRIUS_M200D_DSS_6KS71_2AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-2AD0_DP_V1.0";

        public const string SIRIUS_M200D_DSS_6KS71_0AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-0AD5_PN_V1.0";

        public const string SIRIUS_M200D_DSS_6KS71_0AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-0AD5_DP_V1.0";

        public const string SIRIUS_M200D_DSS_6KS71_0AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-0AD3_PN_V1.0";

        public const string SIRIUS_M200D_DSS_6KS71_0AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-0AD3_DP_V1.0";

        public const string SIRIUS_M200D_DSS_6KS71_0AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-0AD0_PN_V1.0";

        public const string SIRIUS_M200D_DSS_6KS71_0AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktsanftstarter\\MDD_3RK1395-6KS71-0AD0_DP_V1.0";

        /// <summary>
        /// The Direktstarter folder holds the 41 series, 6LS41 and 6KS41, again with middle digits
        /// 0 and 2 only: 24 strings matching the integer block after DIREKT_AT.
        /// </summary>
        public const string SIRIUS_M200D_DS_6LS41_2AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-2AD5_PN_V1.0";

        public const string SIRIUS_M200D_DS_6LS41_2AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-2AD5_DP_V1.0";

        public const string SIRIUS_M200D_DS_6LS41_2AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-2AD3_PN_V1.0";

        public const string SIRIUS_M200D_DS_6LS41_2AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-2AD3_DP_V1.0";

        public const string SIRIUS_M200D_DS_6LS41_2AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-2AD0_PN_V1.0";

        public const string SIRIUS_M200D_DS_6LS41_2AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-2AD0_DP_V1.0";

        public const string SIRIUS_M200D_DS_6LS41_0AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-0AD5_PN_V1.0";

        public const string SIRIUS_M200D_DS_6LS41_0AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-0AD5_DP_V1.0";

        public const string SIRIUS_M200D_DS_6LS41_0AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-0AD3_PN_V1.0";

        public const string SIRIUS_M200D_DS_6LS41_0AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-0AD3_DP_V1.0";

        public const string SIRIUS_M200D_DS_6LS41_0AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-0AD0_PN_V1.0";

        public const string SIRIUS_M200D_DS_6LS41_0AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6LS41-0AD0_DP_V1.0";

        /// <summary>
        /// Within each folder, declarations run from digit 2 down to 0 and from AD5 down to AD0.
        /// The order has no effect on const lookups, so new entries can go anywhere in the class.
        /// </summary>
        public const string SIRIUS_M200D_DS_6KS41_2AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-2AD5_PN_V1.0";

        public const string SIRIUS_M200D_DS_6KS41_2AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-2AD5_DP_V1.0";

        public const string SIRIUS_M200D_DS_6KS41_2AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-2AD3_PN_V1.0";

        public const string SIRIUS_M200D_DS_6KS41_2AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-2AD3_DP_V1.0";

        public const string SIRIUS_M200D_DS_6KS41_2AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-2AD0_PN_V1.0";

        public const string SIRIUS_M200D_DS_6KS41_2AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-2AD0_DP_V1.0";

        public const string SIRIUS_M200D_DS_6KS41_0AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-0AD5_PN_V1.0";

        public const string SIRIUS_M200D_DS_6KS41_0AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-0AD5_DP_V1.0";

        public const string SIRIUS_M200D_DS_6KS41_0AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-0AD3_PN_V1.0";

        public const string SIRIUS_M200D_DS_6KS41_0AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-0AD3_DP_V1.0";

        public const string SIRIUS_M200D_DS_6KS41_0AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-0AD0_PN_V1.0";

        public const string SIRIUS_M200D_DS_6KS41_0AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Direktstarter\\MDD_3RK1395-6KS41-0AD0_DP_V1.0";

        /// <summary>
        /// The Reversiersanftstarter folder holds 6LS71 and 6KS71 with middle digits 1 and 3: 24
        /// strings matching the integer block after REVERSIERSANFT_AT.
        /// </summary>
        public const string SIRIUS_M200D_RSS_6LS71_3AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-3AD5_PN_V1.0";

        public const string SIRIUS_M200D_RSS_6LS71_3AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-3AD5_DP_V1.0";

        public const string SIRIUS_M200D_RSS_6LS71_3AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-3AD3_PN_V1.0";

        public const string SIRIUS_M200D_RSS_6LS71_3AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-3AD3_DP_V1.0";

        public const string SIRIUS_M200D_RSS_6LS71_3AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-3AD0_PN_V1.0";

        public const string SIRIUS_M200D_RSS_6LS71_3AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-3AD0_DP_V1.0";

        public const string SIRIUS_M200D_RSS_6LS71_1AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-1AD5_PN_V1.0";

        public const string SIRIUS_M200D_RSS_6LS71_1AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-1AD5_DP_V1.0";

        public const string SIRIUS_M200D_RSS_6LS71_1AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-1AD3_PN_V1.0";

        public const string SIRIUS_M200D_RSS_6LS71_1AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-1AD3_DP_V1.0";

        public const string SIRIUS_M200D_RSS_6LS71_1AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-1AD0_PN_V1.0";

        public const string SIRIUS_M200D_RSS_6LS71_1AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6LS71-1AD0_DP_V1.0";

        /// <summary>
        /// As in the other folders, a path's folder segment and its code have to agree with the
        /// grouping of the integer codes. For example, a 6KS71 code with digit 3 appears only under
        /// Reversiersanftstarter.
        /// </summary>
        public const string SIRIUS_M200D_RSS_6KS71_3AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-3AD5_PN_V1.0";

        public const string SIRIUS_M200D_RSS_6KS71_3AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-3AD5_DP_V1.0";

        public const string SIRIUS_M200D_RSS_6KS71_3AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-3AD3_PN_V1.0";

        public const string SIRIUS_M200D_RSS_6KS71_3AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-3AD3_DP_V1.0";

        public const string SIRIUS_M200D_RSS_6KS71_3AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-3AD0_PN_V1.0";

        public const string SIRIUS_M200D_RSS_6KS71_3AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-3AD0_DP_V1.0";

        public const string SIRIUS_M200D_RSS_6KS71_1AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-1AD5_PN_V1.0";

        public const string SIRIUS_M200D_RSS_6KS71_1AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-1AD5_DP_V1.0";

        public const string SIRIUS_M200D_RSS_6KS71_1AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-1AD3_PN_V1.0";

        public const string SIRIUS_M200D_RSS_6KS71_1AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-1AD3_DP_V1.0";

        public const string SIRIUS_M200D_RSS_6KS71_1AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-1AD0_PN_V1.0";

        public const string SIRIUS_M200D_RSS_6KS71_1AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversiersanftstarter\\MDD_3RK1395-6KS71-1AD0_DP_V1.0";

        /// <summary>
        /// The Reversierstarter folder holds 6LS41 and 6KS41 with middle digits 1 and 3: 24 strings
        /// matching the integer block after REVERSIER_AT.
        /// </summary>
        public const string SIRIUS_M200D_RS_6LS41_3AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-3AD5_PN_V1.0";

        public const string SIRIUS_M200D_RS_6LS41_3AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-3AD5_DP_V1.0";

        public const string SIRIUS_M200D_RS_6LS41_3AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-3AD3_PN_V1.0";

        public const string SIRIUS_M200D_RS_6LS41_3AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-3AD3_DP_V1.0";

        public const string SIRIUS_M200D_RS_6LS41_3AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-3AD0_PN_V1.0";

        public const string SIRIUS_M200D_RS_6LS41_3AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-3AD0_DP_V1.0";

        public const string SIRIUS_M200D_RS_6LS41_1AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-1AD5_PN_V1.0";

        public const string SIRIUS_M200D_RS_6LS41_1AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-1AD5_DP_V1.0";

        public const string SIRIUS_M200D_RS_6LS41_1AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-1AD3_PN_V1.0";

        public const string SIRIUS_M200D_RS_6LS41_1AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-1AD3_DP_V1.0";

        public const string SIRIUS_M200D_RS_6LS41_1AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-1AD0_PN_V1.0";

        public const string SIRIUS_M200D_RS_6LS41_1AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6LS41-1AD0_DP_V1.0";

        /// <summary>
        /// The folder split follows two rules, both checked against every head path: series 41
        /// appears only in the folders without "sanft", series 71 only in those with it, and middle
        /// digits 0/2 only in the Direkt folders, 1/3 only in the Reversier folders.
        /// </summary>
        public const string SIRIUS_M200D_RS_6KS41_3AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-3AD5_PN_V1.0";

        public const string SIRIUS_M200D_RS_6KS41_3AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-3AD5_DP_V1.0";

        public const string SIRIUS_M200D_RS_6KS41_3AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-3AD3_PN_V1.0";

        public const string SIRIUS_M200D_RS_6KS41_3AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-3AD3_DP_V1.0";

        public const string SIRIUS_M200D_RS_6KS41_3AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-3AD0_PN_V1.0";

        public const string SIRIUS_M200D_RS_6KS41_3AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-3AD0_DP_V1.0";

        public const string SIRIUS_M200D_RS_6KS41_1AD5_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-1AD5_PN_V1.0";

        public const string SIRIUS_M200D_RS_6KS41_1AD5_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-1AD5_DP_V1.0";

        public const string SIRIUS_M200D_RS_6KS41_1AD3_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-1AD3_PN_V1.0";

        public const string SIRIUS_M200D_RS_6KS41_1AD3_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-1AD3_DP_V1.0";

        public const string SIRIUS_M200D_RS_6KS41_1AD0_PN_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-1AD0_PN_V1.0";

        /// <summary>
        /// Last of 96 head paths, two per plain 3RK1 integer code (48 × 2), so each of those
        /// product codes has exactly one PN and one DP path.
        /// </summary>
        public const string SIRIUS_M200D_RS_6KS41_1AD0_DP_V1_ConfigObjectTypeName =
            "Sirius\\MStarter\\M200D\\Head\\Reversierstarter\\MDD_3RK1395-6KS41-1AD0_DP_V1.0";

        /// <summary>
        /// Nested type named Attribute. Inside Hsp0021Constants a bare Attribute resolves to this
        /// struct rather than to System.Attribute from the using directive, because C# checks
        /// nested types before imported namespaces. Code in this class that means the framework
        /// type must write System.Attribute.
        /// </summary>
        internal struct Attribute
        {
            /// <summary>
            /// Key text for a comment attribute. The value equals the member name.
            /// </summary>
            public const string Comment = "Comment";
        }

        /// <summary>
        /// Numeric attribute IDs kept separate from the product type codes. Their range (around
        /// 111600) does not overlap the 2367xxx codes above, so the two kinds cannot be confused if
        /// they share a lookup.
        /// </summary>
        internal struct AttributeIDs
        {
            /// <summary>
            /// The two IDs are consecutive, 111599 and 111600, and are named 1 and 2 in the same
            /// order.
            /// </summary>
            public const int MOTORSTARTER_WARTUNGSTIMER1 = 111599;
            public const int MOTORSTARTER_WARTUNGSTIMER2 = 111600;
        }

        /// <summary>
        /// String keys for module properties. Every value equals its member name except
        /// FirmwareVersion, so keys built with nameof() give the right text for all members but
        /// that one.
        /// </summary>
        internal struct ModuleIdentifier
        {
            public const string ClassicObjectType = "ClassicObjectType";
            /// <summary>
            /// This is the plain key text, not one of the backslash type paths declared above,
            /// which are full paths ending in _V1.0.
            /// </summary>
            public const string ConfigObjectTypeName = "ConfigObjectTypeName";
            /// <summary>
            /// ClassicObjectType and ClassicObjectID are separate keys that share a prefix.
            /// Matching by prefix would pick up both.
            /// </summary>
            public const string ClassicObjectID = "ClassicObjectID";
            public const string Name = "Name";
            public const string Station = "Station";
            public const string Container = "Container";
            /// <summary>
            /// PositionNumber, RackNumber, SlotNumber and SubSlotNumber are separate keys. Because
            /// ordinal comparison is case-sensitive, the capital S in SubSlotNumber must be kept
            /// exactly.
            /// </summary>
            public const string PositionNumber = "PositionNumber";
            public const string RackNumber = "RackNumber";
            public const string SlotNumber = "SlotNumber";
            /// <summary>
            /// GsdFileName and GsdSignature are separate keys with a shared prefix, like the
            /// Classic pair.
            /// </summary>
            public const string GsdFileName = "GsdFileName";
            public const string GsdSignature = "GsdSignature";
            public const string ObjectHandle = "ObjectHandle";
            public const string OrderNumber = "OrderNumber";
            /// <summary>
            /// The stored key is FwVersion, not FirmwareVersion.
            /// nameof(ModuleIdentifier.FirmwareVersion) would produce "FirmwareVersion" and miss
            /// any entry stored under this key.
            /// </summary>
            public const string FirmwareVersion = "FwVersion";
            public const string TypeDescriptor = "TypeDescriptor";
            public const string SubSystemNumber = "SubSystemNumber";
            /// <summary>
            /// DeviceNumber and DeviceName differ only in their last word. Check which one a lookup
            /// needs before reusing code written for the other.
            /// </summary>
            public const string DeviceNumber = "DeviceNumber";
            public const string DeviceName = "DeviceName";
            public const string SubSlotNumber = "SubSlotNumber";
            /// <summary>
            /// Last key in the group. Like the rest, it is a compile-time const, so renaming its
            /// value changes only code rebuilt against this class.
            /// </summary>
            public const string DecentralRack = "DecentralRack";
        }
    }
}
