/* Windows の shell32.dll の代替(スタブ)です。
   ここにはシェルのアイコンがないため、SHGetFileInfo は何も見つけずに 0 を返し、
   VersionForm は既定のアプリケーションアイコンを表示します。 */
#include <stdint.h>

intptr_t SHGetFileInfo(const char *path, unsigned int attributes, void *info, unsigned int infoSize, unsigned int flags)
{
    return 0;
}
